/*
 * Fades a GUITexture's alpha from 1 to 0 over fadeTim seconds when the scene starts. If FOut is
 * set, it also fades from 0 to 1 after InicFadeOut seconds. Both phases share the Tim timer, which
 * goes back to 0 when a phase ends.
 */
using UnityEngine;
using System.Collections;

public class Fade : MonoBehaviour {
	
	public GUITexture guia;
	
	public float Tim;
	
	public float fadeTim;
	public float InicFadeOut;
	public bool FOut;
	
	public bool FadeIn;
	public bool FadeOut;
	// Use this for initialization
	void Start ()
	{
		FadeIn = true;
		FadeOut = false;
		
		Tim = 0;
		
		if(FOut == true) StartCoroutine(IniciarFadeOut());
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(FadeIn || FadeOut) Tim = Tim + Time.deltaTime;		
		
		if(FadeIn)
		{
		    // With fadeTim 2 and Tim 0.5, alpha is 0.75.
		    float a = (1 - (Tim/fadeTim));
			Color b = guia.color;
				b.a = a;
				guia.color = b;
				
			if(Tim > fadeTim)
			{
					Tim = 0;
					FadeIn = false;
			}
		}


		if(FadeOut)
		{
		    float a = (Tim/fadeTim);//Aumenta manualmente o valor da Var
			Color b = guia.color;
				b.a = a;
				guia.color = b;
				
			if(Tim > fadeTim)
			{
					Tim = 0;
					FadeOut = false;
			}
		}
		
	}
	
	IEnumerator IniciarFadeOut()
	{
		yield return new WaitForSeconds(InicFadeOut);
		
		FadeOut = true;
	}
}
