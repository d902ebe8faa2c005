/*
 * Shows the open or closed image on character buttons 1 to 6: character 1 is fixed as open in
 * Awake, and characters 2 to 6 are refreshed every frame from their PlayerLocked keys. Awake also
 * resets the saved PlayerSelecionado to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class SelectUnlockP : MonoBehaviour
{
	public GUITexture[] Player = new GUITexture[16];

	public int[] PlayerAberto = new int[16];

	public Texture2D[] Texturafechado = new Texture2D[16];

	public Texture2D[] TexturaAberto = new Texture2D[16];

	public GUITexture[] PlayerName = new GUITexture[16];

	public GUIText[] PlayerPrice = new GUIText[16];

	public int PlayerSelecionado;

	public AudioSource Sound;

	public virtual void Awake()
	{
		PlayerSelecionado = 1;
		PlayerAberto[1] = 1;
		PlayerPrefs.SetInt("PlayerSelecionado", PlayerSelecionado);
		// i runs from 2 to 6, building the keys PlayerLocked2 to PlayerLocked6.
		for (int i = 2; i < 7; i++)
		{
			PlayerAberto[i] = PlayerPrefs.GetInt("PlayerLocked" + i);
		}
		if (PlayerAberto[1] == 0)
		{
			Player[1].guiTexture.texture = Texturafechado[1];
		}
		else
		{
			Player[1].guiTexture.texture = TexturaAberto[1];
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		for (int i = 2; i < 7; i++)
		{
			PlayerAberto[i] = PlayerPrefs.GetInt("PlayerLocked" + i);
			// A stored 0, which is also what a missing key returns, shows the closed texture; any
			// other value shows the open one.
			if (PlayerAberto[i] == 0)
			{
				Player[i].guiTexture.texture = Texturafechado[i];
			}
			else
			{
				Player[i].guiTexture.texture = TexturaAberto[i];
			}
		}
	}

	public virtual void Main()
	{
	}
}
