/*
 * Drives a character select grid for characters 1 to 9. Awake resets the saved selection to
 * character 1. Each frame Update rereads the PlayerLocked flags, shows the open or closed texture
 * on each button, and handles clicks. A click always saves the index under
 * PlayerSelecionadoClicado, but saves it under PlayerSelecionado only if that character is
 * unlocked, so the second key keeps the last usable pick. Last, only the clicked character's class
 * panel is shown, together with its price text while it is still locked.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectP : MonoBehaviour
{
	/// <summary>
	/// Buttons by character number; the guiTexture image of each is swapped between the open and
	/// closed texture every frame.
	/// </summary>
	public GUITexture[] Player = new GUITexture[16];

	/// <summary>
	/// Unlock flags by character number, 1 meaning open; a missing PlayerLocked key reads as 0, so
	/// characters never bought show as closed.
	/// </summary>
	public int[] PlayerAberto = new int[16];

	public Texture2D[] Texturafechado = new Texture2D[16];

	public Texture2D[] TexturaAberto = new Texture2D[16];

	/// <summary>
	/// Price labels, shown only for the clicked character while it is locked.
	/// </summary>
	public GUIText[] PlayerPrice = new GUIText[16];

	public GUITexture[] PlayerClass = new GUITexture[16];
	
	/// <summary>
	/// The character last clicked on this screen, locked or not; it picks which class panel and
	/// price label are shown.
	/// </summary>
	public int PlayerSelecionado;
	
	public AudioSource Sound;

	public virtual void Awake()
	{
		// Each time this component wakes, the saved selection is reset to character 1, which is
		// set as open on the next line.
		PlayerSelecionado = 1;
		PlayerAberto[1] = 1;
		PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
		PlayerAberto[2] = PlayerPrefs.GetInt("PlayerLocked2");
		PlayerAberto[3] = PlayerPrefs.GetInt("PlayerLocked3");
		PlayerAberto[4] = PlayerPrefs.GetInt("PlayerLocked4");
		PlayerAberto[5] = PlayerPrefs.GetInt("PlayerLocked5");
		PlayerAberto[6] = PlayerPrefs.GetInt("PlayerLocked6");
		PlayerAberto[7] = PlayerPrefs.GetInt("PlayerLocked7");
		PlayerAberto[8] = PlayerPrefs.GetInt("PlayerLocked8");
		PlayerAberto[9] = PlayerPrefs.GetInt("PlayerLocked9");
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Rereading each frame lets a purchase saved by another script during this scene show here
		// without a reload.
		PlayerAberto[2] = PlayerPrefs.GetInt("PlayerLocked2");
		PlayerAberto[3] = PlayerPrefs.GetInt("PlayerLocked3");
		PlayerAberto[4] = PlayerPrefs.GetInt("PlayerLocked4");
		PlayerAberto[5] = PlayerPrefs.GetInt("PlayerLocked5");
		PlayerAberto[6] = PlayerPrefs.GetInt("PlayerLocked6");
		PlayerAberto[7] = PlayerPrefs.GetInt("PlayerLocked7");
		PlayerAberto[8] = PlayerPrefs.GetInt("PlayerLocked8");
		PlayerAberto[9] = PlayerPrefs.GetInt("PlayerLocked9");
		if (PlayerAberto[1] == 0)
		{
			Player[1].guiTexture.texture = Texturafechado[1];
			PlayerClass[1].active = true;
		}
		else
		{
			Player[1].guiTexture.texture = TexturaAberto[1];
		}
		// Only a stored 0 shows the closed texture; any other value counts as open.
		if (PlayerAberto[2] == 0)
		{
			Player[2].guiTexture.texture = Texturafechado[2];
		}
		else
		{
			Player[2].guiTexture.texture = TexturaAberto[2];
		}
		if (PlayerAberto[3] == 0)
		{
			Player[3].guiTexture.texture = Texturafechado[3];
		}
		else
		{
			Player[3].guiTexture.texture = TexturaAberto[3];
		}
		if (PlayerAberto[4] == 0)
		{
			Player[4].guiTexture.texture = Texturafechado[4];
		}
		else
		{
			Player[4].guiTexture.texture = TexturaAberto[4];
		}
		if (PlayerAberto[5] == 0)
		{
			Player[5].guiTexture.texture = Texturafechado[5];
		}
		else
		{
			Player[5].guiTexture.texture = TexturaAberto[5];
		}
		if (PlayerAberto[6] == 0)
		{
			Player[6].guiTexture.texture = Texturafechado[6];
		}
		else
		{
			Player[6].guiTexture.texture = TexturaAberto[6];
		}
		if (PlayerAberto[7] == 0)
		{
			Player[7].guiTexture.texture = Texturafechado[7];
		}
		else
		{
			Player[7].guiTexture.texture = TexturaAberto[7];
		}
		if (PlayerAberto[8] == 0)
		{
			Player[8].guiTexture.texture = Texturafechado[8];
		}
		else
		{
			Player[8].guiTexture.texture = TexturaAberto[8];
		}
		if (PlayerAberto[9] == 0)
		{
			Player[9].guiTexture.texture = Texturafechado[9];
		}
		else
		{
			Player[9].guiTexture.texture = TexturaAberto[9];
		}
		// Character 1 is saved as the selection without any unlock check.
		if (Input.GetMouseButtonDown(0) && Player[1].HitTest(Input.mousePosition))
		{
			PlayerSelecionado = 1;
			PlayerPrefs.SetInt("PlayerSelecionadoClicado", PlayerSelecionado);
			PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
			Debug.Log("Personagem Selecionado Zero");
			Sound.Play();
		}
		// Example: if character 2 is locked and the saved selection is 1, a click stores 2 under
		// PlayerSelecionadoClicado, leaves PlayerSelecionado at 1, and the blocks below show
		// PlayerClass[2] and PlayerPrice[2].
		if (Input.GetMouseButtonDown(0) && Player[2].HitTest(Input.mousePosition))
		{
			PlayerSelecionado = 2;
			PlayerPrefs.SetInt("PlayerSelecionadoClicado", PlayerSelecionado);
			// Saving to PlayerSelecionado only when the character is open keeps a locked character
			// from becoming the saved selection.
			if (PlayerAberto[2] == 1)
			{
				PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
			}
			Debug.Log("Personagem Selecionado Oraf");
			Sound.Play();
		}
		if (Input.GetMouseButtonDown(0) && Player[3].HitTest(Input.mousePosition))
		{
			PlayerSelecionado = 3;
			PlayerPrefs.SetInt("PlayerSelecionadoClicado", PlayerSelecionado);
			if (PlayerAberto[3] == 1)
			{
				PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
			}
			Debug.Log("Personagem Selecionado Chloe");
			Sound.Play();
		}
		if (Input.GetMouseButtonDown(0) && Player[4].HitTest(Input.mousePosition))
		{
			PlayerSelecionado = 4;
			PlayerPrefs.SetInt("PlayerSelecionadoClicado", PlayerSelecionado);
			if (PlayerAberto[4] == 1)
			{
				PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
			}
			Debug.Log("Personagem Selecionado Kura");
			Sound.Play();
		}
		if (Input.GetMouseButtonDown(0) && Player[5].HitTest(Input.mousePosition))
		{
			PlayerSelecionado = 5;
			PlayerPrefs.SetInt("PlayerSelecionadoClicado", PlayerSelecionado);
			if (PlayerAberto[5] == 1)
			{
				PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
			}
			Debug.Log("Personagem Selecionado Koga");
			Sound.Play();
		}
		if (Input.GetMouseButtonDown(0) && Player[6].HitTest(Input.mousePosition))
		{
			PlayerSelecionado = 6;
			PlayerPrefs.SetInt("PlayerSelecionadoClicado", PlayerSelecionado);
			if (PlayerAberto[6] == 1)
			{
				PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
			}
			Debug.Log("Personagem Selecionado Shaw");
			Sound.Play();
		}
		if (Input.GetMouseButtonDown(0) && Player[7].HitTest(Input.mousePosition))
		{
			PlayerSelecionado = 7;
			PlayerPrefs.SetInt("PlayerSelecionadoClicado", PlayerSelecionado);
			if (PlayerAberto[7] == 1)
			{
				PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
			}
			Debug.Log("Personagem Selecionado Gio");
			Sound.Play();
		}
		if (Input.GetMouseButtonDown(0) && Player[8].HitTest(Input.mousePosition))
		{
			PlayerSelecionado = 8;
			PlayerPrefs.SetInt("PlayerSelecionadoClicado", PlayerSelecionado);
			if (PlayerAberto[8] == 1)
			{
				PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
			}
			Debug.Log("Personagem Selecionado Gio");
			Sound.Play();
		}
		if (Input.GetMouseButtonDown(0) && Player[9].HitTest(Input.mousePosition))
		{
			PlayerSelecionado = 9;
			PlayerPrefs.SetInt("PlayerSelecionadoClicado", PlayerSelecionado);
			if (PlayerAberto[9] == 1)
			{
				PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
			}
			Debug.Log("Personagem Selecionado Gio");
			Sound.Play();
		}
		// PlayerSelecionado always holds one value from 1 to 9, so these blocks hide the class
		// panel and price label of every other character each frame; a locked pick also shows its
		// price.
		if (PlayerSelecionado == 1)
		{
			if (PlayerAberto[1] == 0)
			{
				PlayerPrice[1].active = true;
			}
			PlayerClass[1].active = true;
		}
		else
		{
			PlayerPrice[1].active = false;
			PlayerClass[1].active = false;
		}
		if (PlayerSelecionado == 2)
		{
			if (PlayerAberto[2] == 0)
			{
				PlayerPrice[2].active = true;
			}
			PlayerClass[2].active = true;
		}
		else
		{
			PlayerPrice[2].active = false;
			PlayerClass[2].active = false;
		}
		if (PlayerSelecionado == 3)
		{
			if (PlayerAberto[3] == 0)
			{
				PlayerPrice[3].active = true;
			}
			PlayerClass[3].active = true;
		}
		else
		{
			PlayerPrice[3].active = false;
			PlayerClass[3].active = false;
		}
		if (PlayerSelecionado == 4)
		{
			if (PlayerAberto[4] == 0)
			{
				PlayerPrice[4].active = true;
			}
			PlayerClass[4].active = true;
		}
		else
		{
			PlayerPrice[4].active = false;
			PlayerClass[4].active = false;
		}
		if (PlayerSelecionado == 5)
		{
			if (PlayerAberto[5] == 0)
			{
				PlayerPrice[5].active = true;
			}
			PlayerClass[5].active = true;
		}
		else
		{
			PlayerPrice[5].active = false;
			PlayerClass[5].active = false;
		}
		if (PlayerSelecionado == 6)
		{
			if (PlayerAberto[6] == 0)
			{
				PlayerPrice[6].active = true;
			}
			PlayerClass[6].active = true;
		}
		else
		{
			PlayerPrice[6].active = false;
			PlayerClass[6].active = false;
		}
		if (PlayerSelecionado == 7)
		{
			if (PlayerAberto[7] == 0)
			{
				PlayerPrice[7].active = true;
			}
			PlayerClass[7].active = true;
		}
		else
		{
			PlayerPrice[7].active = false;
			PlayerClass[7].active = false;
		}
		if (PlayerSelecionado == 8)
		{
			if (PlayerAberto[8] == 0)
			{
				PlayerPrice[8].active = true;
			}
			PlayerClass[8].active = true;
		}
		else
		{
			PlayerPrice[8].active = false;
			PlayerClass[8].active = false;
		}
		if (PlayerSelecionado == 9)
		{
			if (PlayerAberto[9] == 0)
			{
				PlayerPrice[9].active = true;
			}
			PlayerClass[9].active = true;
		}
		else
		{
			PlayerPrice[9].active = false;
			PlayerClass[9].active = false;
		}
	}

	public virtual void Main()
	{
	}
}
