/*
 * Shows the game-over object once no Player-tagged object exists and the tim countdown has run
 * out, and records this in the GameOver preference.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	
	public GameObject Player;
	public GameObject gameoverObj;
	public bool find;
	public float tim;
	
	// Use this for initialization
	void Start () 
	{
		find = true;
		PlayerPrefs.SetInt("inimigosmortos", 0);
		PlayerPrefs.SetInt("GameOver", 0);
		gameoverObj.active = false;
		Player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Player == null && find)
			Player = GameObject.FindGameObjectWithTag("Player");
		
			tim = tim - Time.deltaTime;
		
		// Clamping to 0 lets the exact comparison below succeed.
		if(tim < 0) tim = 0;
		
		if( tim == 0 && Player == null)
			GameoverObj();
		
		
	}
	
	public void GameoverObj ()
	{
		// With find false, Player stays null, so the game over holds for the rest of the scene.
		find = false;
		PlayerPrefs.SetInt("GameOver", 1);
		gameoverObj.active = true;
	}
}
