/*
 * Runs the main menu, with three sliding panels for Facebook, YouTube and Twitter, a quit button
 * and a button that starts character selection. For each service, slot 1 of its array is the tab
 * that toggles show and slot 2 opens its page. The show entry with the same index then decides
 * where the matching MoverGuiB slides each frame.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public GUITexture[] Facebook = new GUITexture[3];
	public GUITexture[] YouTube = new GUITexture[3];
	public GUITexture[] Twitter = new GUITexture[3];
	public bool[] show = new bool[4];
	public GameObject[] MoverGuiB = new GameObject[4];
	public float Speed;

	public GUITexture Close;
	public GUITexture Mission;
	
	public AudioSource Sound;
	
	
	void Awake()
	{
		// Keeps the device screen from dimming while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Clicking a tab flips its panel between shown and hidden.
		//Folder Facebook
		if(Input.GetMouseButtonDown(0)&& Facebook[1].HitTest(Input.mousePosition) && show[1] == false)
		{	
			// The else if keeps one click from setting show and then clearing it again in the same
			// frame.
			show[1] = true;
		} 
		else if(Input.GetMouseButtonDown(0)&& Facebook[1].HitTest(Input.mousePosition) && show[1] == true)
		{	
			show[1] = false;
		} 		
		
		//Folder YouTube
		if(Input.GetMouseButtonDown(0)&& YouTube[1].HitTest(Input.mousePosition) && show[2] == false)
		{	
			show[2] = true;
		} 
		else if(Input.GetMouseButtonDown(0)&& YouTube[1].HitTest(Input.mousePosition) && show[2] == true)
		{	
			show[2] = false;
		} 
		
		//Folder Twitter
		if(Input.GetMouseButtonDown(0)&& Twitter[1].HitTest(Input.mousePosition) && show[3] == false)
		{	
			show[3] = true;
		} 
		else if(Input.GetMouseButtonDown(0)&& Twitter[1].HitTest(Input.mousePosition) && show[3] == true)
		{	
			show[3] = false;
		} 
		
		//Levar para pagina Facebook
		if(Input.GetMouseButtonDown(0)&& Facebook[2].HitTest(Input.mousePosition))
		{
			Application.OpenURL("http://www.facebook.com/pages/Sample-Studio/000000000000000");
		}
		
		//Levar para pagina YouTube
		if(Input.GetMouseButtonDown(0)&& YouTube[2].HitTest(Input.mousePosition))
		{
			Application.OpenURL("https://www.youtube.com/user/SampleStudioVideos/videos");
		}
		
		//Levar para pagina Twitter
		if(Input.GetMouseButtonDown(0)&& Twitter[2].HitTest(Input.mousePosition))
		{
		   Application.OpenURL("https://twitter.com/SampleStudio");
		}
		
		
		//Gui Botões Move Direita - Esquerda
		if(show[1])
		MoverGuiB[1].transform.position = Vector3.Lerp(MoverGuiB[1].transform.position, new Vector3(0,0,0), Speed * Time.deltaTime);
		else
		MoverGuiB[1].transform.position = Vector3.Lerp(MoverGuiB[1].transform.position, new Vector3(-0.155f,0,0), Speed * Time.deltaTime);
		
		// Lerp by Speed times deltaTime moves each panel a fraction of the remaining way. With
		// Speed 5 at 0.02 seconds a frame it covers 10%, so it eases toward x 0 when shown or x
		// -0.155 when hidden. The target also pulls y and z toward 0.
		if(show[2])
		MoverGuiB[2].transform.position = Vector3.Lerp(MoverGuiB[2].transform.position, new Vector3(0,0,0), Speed * Time.deltaTime);
		else
		MoverGuiB[2].transform.position = Vector3.Lerp(MoverGuiB[2].transform.position, new Vector3(-0.155f,0,0), Speed * Time.deltaTime);
		
		if(show[3])
		MoverGuiB[3].transform.position = Vector3.Lerp(MoverGuiB[3].transform.position, new Vector3(0,0,0), Speed * Time.deltaTime);
		else
		MoverGuiB[3].transform.position = Vector3.Lerp(MoverGuiB[3].transform.position, new Vector3(-0.155f,0,0), Speed * Time.deltaTime);
		
		
		//Fechar o jogo
		if(Input.GetMouseButtonDown(0)&& Close.HitTest(Input.mousePosition))
		{	
			// Quit has no effect while running in the editor.
			Application.Quit();
		}
		
		
		//Ir para a missão
		if(Input.GetMouseButtonDown(0)&& Mission.HitTest(Input.mousePosition))
		{	
			Sound.Play();
			Application.LoadLevel("SelectPlayer");
		}
	}
}
