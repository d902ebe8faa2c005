using UnityEngine;

public class Audiolooptimes : MonoBehaviour {
	
	public int times;
	public AudioSource Audio;
	public bool audioplay;
	// Use this for initialization
	void Start()
	{
		loop();
	}
	// Update is called once per frame
	void Update () {
		
	// Each loop() has the clip played once: audioplay is cleared as soon as Play is called.
	if(audioplay == true)
	
	{
		Audio.Play();
		audioplay = false;
	}

	}
	
	public void loop()
	{
	
	audioplay = true;
		
		
	}
	
}
