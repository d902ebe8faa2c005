using UnityEngine;

public class GameOverButtons : MonoBehaviour {

	public GUITexture menu;
	public GUITexture play;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Slows play to half speed while the game-over screen is up; both buttons restore normal
		// speed.
		Time.timeScale = 0.5f;
		
		if(Input.GetMouseButtonDown(0)&& menu.HitTest(Input.mousePosition))
		{
			Application.LoadLevel("menu");
			Time.timeScale = 1;
		}
		
		if(Input.GetMouseButtonDown(0)&& play.HitTest(Input.mousePosition))
		{
			Application.LoadLevel("adscene");
			Time.timeScale = 1;
		}
	}
}
