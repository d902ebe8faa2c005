/*
 * Draws the icon list in a scroll view and scrolls it when the user drags inside the area
 * GUITexture. ExecuteInEditMode makes it run in the editor as well.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MenuCharacter : MonoBehaviour 
{
	public int i = 0;
	public int maxi;
	public Texture2D[] icon = new Texture2D[1];
	public int[] Character = new int[1];
	public int maxcharacter = 0;
	public float size ;
	public Vector2 scrollPosition = Vector2.zero;
	public float originalMousey;
	public GUITexture area;
	public Texture transp;
	public GUIStyle customButton;
	
	// Use this for initialization
	void  Start () 
	{

		
	}
	
	// Update is called once per frame
	void Update () 
	{
			if (Input.GetMouseButtonDown(0)&& area.HitTest(Input.mousePosition))
			originalMousey = Input.mousePosition.y;
			// Scroll is measured from where the press began, so each new drag starts from the top.
			// Pressing at y 300 and dragging to 250 scrolls 50, which is one icon.
			if (Input.GetMouseButton(0)&& area.HitTest(Input.mousePosition))
			scrollPosition.y=originalMousey - Input.mousePosition.y;
		
	} 
	
	void  OnGUI () 
	{
		scrollPosition = GUI.BeginScrollView (new Rect (25,25,150,size), scrollPosition, new Rect (0,0,220,400),customButton,customButton);
		// maxi must not exceed the length of icon.
		for(i=0;i<maxi;i++)
			GUI.Box(new Rect(10,50*i,100,50),icon[i]);
		GUI.EndScrollView ();
	}

}
