using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	
	public float time;
	
	void Awake ()
	{
		// The game-over counter is cleared on every load before the menu opens.
		PlayerPrefs.SetInt("ContGameOver", 0);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Use this for initialization
	void Start () {
		StartCoroutine(Load());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator Load()
	{
		yield return new WaitForSeconds(time);
		Application.LoadLevel("menu");
	}
}
