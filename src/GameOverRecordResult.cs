/*
 * On game over, shows the last run's kill count and the stored record, and saves the count as the
 * new record when it is higher.
 */
using UnityEngine;

public class GameOverRecordResult : MonoBehaviour {
	
	public int inimigosmortos;
	public int Highinimigosmortos;
	
	public GUIText inimigosmortoscontador;
	public GUIText Highinimigosmortoscontador;
	
	// Use this for initialization
	void Start () 
	{
		inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
		Highinimigosmortos = PlayerPrefs.GetInt("High");

		
		Highinimigosmortoscontador.text = Highinimigosmortos.ToString("0");
		inimigosmortoscontador.text = inimigosmortos.ToString("0");
		
		
		// The record label was already set above, so it still shows the old record.
		if (inimigosmortos > Highinimigosmortos)
			PlayerPrefs.SetInt("High", inimigosmortos);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
