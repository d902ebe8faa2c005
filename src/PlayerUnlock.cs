/*
 * Runs a shop where characters 2 to 9 are bought with the coin balance saved under the Dinheiro
 * key. Ownership is stored in PlayerPrefs as PlayerLocked2 to PlayerLocked9, where 1 means bought
 * and a missing key reads as 0. Update copies those flags into PlayerAberto every frame and hides
 * the price label of each owned character. A click on a label that is still visible buys that
 * character if the balance covers its PlayerPrice. It then writes the new flag and balance back to
 * PlayerPrefs, so other scripts reading those keys see the purchase.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerUnlock : MonoBehaviour
{
	/// <summary>
	/// Prices by character number; purchases read slots 2 to 9.
	/// </summary>
	public int[] PlayerPrice = new int[16];

	/// <summary>
	/// Clickable price labels, one per character; a label's active state is checked before a
	/// purchase, so it works as the still-for-sale flag.
	/// </summary>
	public GUIText[] Players = new GUIText[16];
	
	/// <summary>
	/// Ownership flags by character number, 1 meaning owned; slot 1 is set to 1 outright and is not
	/// read from PlayerPrefs.
	/// </summary>
	public int[] PlayerAberto = new int[16];
	
	/// <summary>
	/// Coin balance loaded once in Start; after that only purchases here change it, and each one
	/// saves it back at once.
	/// </summary>
	public int dinheiro;
	
	/// <summary>
	/// Loaded from its own key in Start; purchases in this class spend only dinheiro.
	/// </summary>
	public int dinheiroRupe;
	
	public int dinheiroDiamont;
	
	public AudioSource SoundUnlock;

	public virtual void Awake()
	{
		// Character 1 counts as owned from the start without any saved key.
		PlayerAberto[1] = 1;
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
		dinheiro = PlayerPrefs.GetInt("Dinheiro");
		dinheiroRupe = PlayerPrefs.GetInt("DinheiroRupe");
		dinheiroDiamont = PlayerPrefs.GetInt("DinheiroDiamont");
	}

	/// <summary>
	/// Flags are reread from PlayerPrefs each frame, so a purchase saved in one frame hides its
	/// label on the next.
	/// </summary>
	public virtual void Update()
	{
		PlayerAberto[2] = PlayerPrefs.GetInt("PlayerLocked2");
		PlayerAberto[3] = PlayerPrefs.GetInt("PlayerLocked3");
		PlayerAberto[4] = PlayerPrefs.GetInt("PlayerLocked4");
		PlayerAberto[5] = PlayerPrefs.GetInt("PlayerLocked5");
		PlayerAberto[6] = PlayerPrefs.GetInt("PlayerLocked6");
		PlayerAberto[7] = PlayerPrefs.GetInt("PlayerLocked7");
		PlayerAberto[8] = PlayerPrefs.GetInt("PlayerLocked8");
		PlayerAberto[9] = PlayerPrefs.GetInt("PlayerLocked9");
		// Deactivating an owned character's label is what stops the click checks below from
		// charging for the same character twice.
		if (PlayerAberto[2] == 1)
		{
			Players[2].active = false;
		}
		if (PlayerAberto[3] == 1)
		{
			Players[3].active = false;
		}
		if (PlayerAberto[4] == 1)
		{
			Players[4].active = false;
		}
		if (PlayerAberto[5] == 1)
		{
			Players[5].active = false;
		}
		if (PlayerAberto[6] == 1)
		{
			Players[6].active = false;
		}
		if (PlayerAberto[7] == 1)
		{
			Players[7].active = false;
		}
		if (PlayerAberto[8] == 1)
		{
			Players[8].active = false;
		}
		if (PlayerAberto[9] == 1)
		{
			Players[9].active = false;
		}
		// Each block needs a fresh left click inside that label, the label still active and enough
		// coins; if any check fails nothing is saved and no sound plays.
		if (Input.GetMouseButtonDown(0) && Players[2].HitTest(Input.mousePosition))
		{
			if (Players[2].active)
			{
				// An equal balance is enough: a price of 300 is paid from exactly 300, leaving 0.
				if (dinheiro >= PlayerPrice[2])
				{
					Debug.Log("Planeta 2 Comprado");
					PlayerPrefs.SetInt("PlayerLocked2", 1);
					dinheiro -= PlayerPrice[2];
					PlayerPrefs.SetInt("Dinheiro", dinheiro);
					SoundUnlock.Play();
				}
			}
		}
		// Example: with dinheiro 500 and PlayerPrice[3] 300, a click on label 3 saves
		// PlayerLocked3 as 1 and Dinheiro as 200 and plays the sound; the next frame reads the
		// flag and hides the label.
		if (Input.GetMouseButtonDown(0) && Players[3].HitTest(Input.mousePosition))
		{
			if (Players[3].active)
			{
				if (dinheiro >= PlayerPrice[3])
				{
					Debug.Log("Planeta 3 Comprado");
					// The flag and the new balance are both written to PlayerPrefs, so the
					// purchase outlasts this scene.
					PlayerPrefs.SetInt("PlayerLocked3", 1);
					dinheiro -= PlayerPrice[3];
					PlayerPrefs.SetInt("Dinheiro", dinheiro);
					SoundUnlock.Play();
				}
			}
		}
		if (Input.GetMouseButtonDown(0) && Players[4].HitTest(Input.mousePosition))
		{
			if (Players[4].active)
			{
				if (dinheiro >= PlayerPrice[4])
				{
					Debug.Log("Planeta 4 Comprado");
					PlayerPrefs.SetInt("PlayerLocked4", 1);
					dinheiro -= PlayerPrice[4];
					PlayerPrefs.SetInt("Dinheiro", dinheiro);
					SoundUnlock.Play();
				}
			}
		}
		if (Input.GetMouseButtonDown(0) && Players[5].HitTest(Input.mousePosition))
		{
			if (Players[5].active)
			{
				if (dinheiro >= PlayerPrice[5])
				{
					Debug.Log("Planeta 5 Comprado");
					PlayerPrefs.SetInt("PlayerLocked5", 1);
					dinheiro -= PlayerPrice[5];
					PlayerPrefs.SetInt("Dinheiro", dinheiro);
					SoundUnlock.Play();
				}
			}
		}
		if (Input.GetMouseButtonDown(0) && Players[6].HitTest(Input.mousePosition))
		{
			if (Players[6].active)
			{
				if (dinheiro >= PlayerPrice[6])
				{
					Debug.Log("Planeta 6 Comprado");
					PlayerPrefs.SetInt("PlayerLocked6", 1);
					dinheiro -= PlayerPrice[6];
					PlayerPrefs.SetInt("Dinheiro", dinheiro);
					SoundUnlock.Play();
				}
			}
		}
		if (Input.GetMouseButtonDown(0) && Players[7].HitTest(Input.mousePosition))
		{
			if (Players[7].active)
			{
				if (dinheiro >= PlayerPrice[7])
				{
					Debug.Log("Planeta 7 Comprado");
					PlayerPrefs.SetInt("PlayerLocked7", 1);
					dinheiro -= PlayerPrice[7];
					PlayerPrefs.SetInt("Dinheiro", dinheiro);
					SoundUnlock.Play();
				}
			}
		}
		if (Input.GetMouseButtonDown(0) && Players[8].HitTest(Input.mousePosition))
		{
			if (Players[8].active)
			{
				if (dinheiro >= PlayerPrice[8])
				{
					Debug.Log("Planeta 8 Comprado");
					PlayerPrefs.SetInt("PlayerLocked8", 1);
					dinheiro -= PlayerPrice[8];
					PlayerPrefs.SetInt("Dinheiro", dinheiro);
					SoundUnlock.Play();
				}
			}
		}
		if (Input.GetMouseButtonDown(0) && Players[9].HitTest(Input.mousePosition))
		{
			if (Players[9].active)
			{
				if (dinheiro >= PlayerPrice[9])
				{
					Debug.Log("Planeta 9 Comprado");
					PlayerPrefs.SetInt("PlayerLocked9", 1);
					dinheiro -= PlayerPrice[9];
					PlayerPrefs.SetInt("Dinheiro", dinheiro);
					SoundUnlock.Play();
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
