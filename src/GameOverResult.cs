/*
 * Each frame shows the kill count from preferences. While that count beats the record read at
 * Start, it shows NewRecord and stores the count as the record.
 */
using UnityEngine;

public class GameOverResult : MonoBehaviour {
	
	public int result;
	public int MaxResult;
	
	public GUITexture NewRecord;
	public GUIText resulttext;
	
	
	// Use this for initialization
	void Start () 
	{
		MaxResult = PlayerPrefs.GetInt("High");	
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		result = PlayerPrefs.GetInt("inimigosmortos");
		resulttext.text = result.ToString("0");
		
		// MaxResult is not updated after a save, so the badge stays up for the rest of the scene.
		if (result > MaxResult) 
		{
			NewRecord.active = true;
			SaveHigh();
		}
		else
		{
			NewRecord.active = false;	
		}	
	}
	
	public void SaveHigh ()
	{
		PlayerPrefs.SetInt("High", result);
	}
	
}
