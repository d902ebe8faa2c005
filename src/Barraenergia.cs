/*
 * Draws an energy bar whose width follows the energia value of the object tagged Player. Update
 * finds that object, reads energia from the character component picked by the PlayerSelecionado
 * preference, and turns it into the width fraction w. OnGUI then draws the texture at that width.
 */
using UnityEngine;

public class Barraenergia : MonoBehaviour {
	
	public int guiDepth = 0;
	public float energia;
	public Texture2D texture;
	public Material mat;
	public float x;
	public float y;
	public float w;
	public float h;
	public float dif;
	
	public GameObject p1;
	
	public int ps;
	public int d; 
	public int find;
	
	void Start()
	{
		energia = 99.9f;
		p1 = null;
		// ps picks the component that holds energia. Values 0 and 1 both read Trunks, and a value
		// outside 0 to 9 leaves energia at its last value.
		ps = PlayerPrefs.GetInt("PlayerSelecionado");
	}
	
	void FixedUpdate()
	{
		// Scales x and y by screen height: at 1280 pixels high dif is 1, and at 640 it is 0.5.
		dif = Screen.height/12.8f/100;
	}
	
	void Update()
	{
		if(p1 == null && find == 0) 
			p1 = GameObject.FindGameObjectWithTag("Player");			
		
		// The search runs only while no player is held. Once the held player is destroyed it
		// compares as null, find drops to 0 and the next frame searches again.
		if(p1) find = 1;
		
		if(p1 == null) find = 0;
		
		if(find == 1)
		{	
			//Pegando player
			if(ps == 0)
			{	
				Trunks T = (Trunks)p1.GetComponent(typeof(Trunks));
				energia = T.energia;
			}
			if(ps == 1)
			{
				Trunks T = (Trunks)p1.GetComponent(typeof(Trunks));
				energia = T.energia;
			}
			if(ps == 2)
			{
				Zero Z = (Zero)p1.GetComponent(typeof(Zero));
				energia = Z.energia;
			}				
			if(ps == 3)
			{
				Shida S = (Shida)p1.GetComponent(typeof(Shida));
				energia = S.energia;
			}
			if(ps == 4)
			{
				Hasu H = (Hasu)p1.GetComponent(typeof(Hasu));
				energia = H.energia;
			}
			if(ps == 5)
			{
				Yume Y = (Yume)p1.GetComponent(typeof(Yume));
				energia = Y.energia;
			}	
			if(ps == 6)
			{
				Kura K = (Kura)p1.GetComponent(typeof(Kura));
				energia = K.energia;
			}
			if(ps == 7)
			{
				Koga J = (Koga)p1.GetComponent(typeof(Koga));
				energia = J.energia;
			}
			if(ps == 8)
			{
				Sawai A = (Sawai)p1.GetComponent(typeof(Sawai));
				energia = A.energia;
			}
			if(ps == 9)
			{
				Tensai G = (Tensai)p1.GetComponent(typeof(Tensai));
				energia = G.energia;
			}
		}
		
		// This is float division, so energia 50 with d 100 gives w 0.5, a bar half the screen
		// wide.
		w = energia/d;

	}
	
	void OnGUI() {
		
		GUI.depth = guiDepth;
		
		// OnGUI runs for several event types each frame, so drawing only on Repaint draws the bar
		// once.
		if(Event.current.type.Equals(EventType.Repaint)){
			
			Rect rect = new Rect(x * dif, y * dif, Screen.width * w, Screen.height * h);
			Graphics.DrawTexture(rect, texture, mat);
			
		}
	}

}
