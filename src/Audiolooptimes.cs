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
		
	// While audioplay is true, Play is called every frame, restarting the clip each time.
	if(audioplay == true)
	
	{
		Audio.Play();
	}

	}
	
	public void loop()
	{
	
	audioplay = true;
		
		
	}
	
}
