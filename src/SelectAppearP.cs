/*
 * Swaps the character shown on a selection stage when one of nine buttons is clicked. Each swap
 * destroys the current Player-tagged object, spawns an explosion at target, waits one second, then
 * spawns SelecCharacter[i] at target1. Start does the same for the initial character but skips the
 * destroy. The field i carries the chosen index from the click in Update to the coroutine, and tim
 * blocks further clicks until cooldown seconds have passed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SelectAppearP : MonoBehaviour
{
	public GUITexture[] buttons = new GUITexture[9];
	
	public GameObject target;
	
	public GameObject target1;
	
	public GameObject explosion;
	
	public GameObject[] SelecCharacter = new GameObject[9];
	
	/// <summary>
	/// Set when its button is clicked and cleared as soon as the swap starts.
	/// </summary>
	public bool[] selected = new bool[9];
	
	public GameObject player;
	
	/// <summary>
	/// Index of the character to spawn; Start and ApperSelected read it after their one-second
	/// wait.
	/// </summary>
	public int i;
	
	public bool func;
	
	/// <summary>
	/// Seconds left before clicks are accepted again; both coroutines reset it to cooldown.
	/// </summary>
	public float tim;
	
	public float cooldown;

	public virtual IEnumerator Start()
	{
		tim = cooldown;
		Instantiate(explosion, target.transform.position, target.transform.rotation);
		selected[i] = false;
		yield return new WaitForSeconds(1);
		Instantiate(SelecCharacter[i], target1.transform.position, target1.transform.rotation);
	}

	public virtual void FixedUpdate()
	{
		// Keeps player pointing at a Player-tagged object, searching again once ApperSelected has
		// destroyed the previous one.
		if (player == null)
		{
			player = GameObject.FindGameObjectWithTag("Player");
		}
	}

	public virtual void Update()
	{
		// Clicks are handled only after tim has dropped to 0 or below, so with a cooldown of 2 the
		// buttons are ignored for about 2 seconds after each swap.
		if (tim > 0)
		{
			tim -= Time.deltaTime;
			func = true;
		}
		else
		{
			func = false;
		}
		if (func == false)
		{
			if (Input.GetMouseButtonDown(0) && buttons[0].HitTest(Input.mousePosition))
			{
				selected[0] = true;
				if (selected[0])
				{
					i = 0;
					StartCoroutine(ApperSelected());
				}
			}
			if (Input.GetMouseButtonDown(0) && buttons[1].HitTest(Input.mousePosition))
			{
				selected[1] = true;
				if (selected[1])
				{
					i = 1;
					StartCoroutine(ApperSelected());
				}
			}
			if (Input.GetMouseButtonDown(0) && buttons[2].HitTest(Input.mousePosition))
			{
				selected[2] = true;
				if (selected[2])
				{
					i = 2;
					StartCoroutine(ApperSelected());
				}
			}
			if (Input.GetMouseButtonDown(0) && buttons[3].HitTest(Input.mousePosition))
			{
				selected[3] = true;
				if (selected[3])
				{
					i = 3;
					StartCoroutine(ApperSelected());
				}
			}
			if (Input.GetMouseButtonDown(0) && buttons[4].HitTest(Input.mousePosition))
			{
				selected[4] = true;
				if (selected[4])
				{
					i = 4;
					StartCoroutine(ApperSelected());
				}
			}
			if (Input.GetMouseButtonDown(0) && buttons[5].HitTest(Input.mousePosition))
			{
				selected[5] = true;
				if (selected[5])
				{
					i = 5;
					StartCoroutine(ApperSelected());
				}
			}
			if (Input.GetMouseButtonDown(0) && buttons[6].HitTest(Input.mousePosition))
			{
				selected[6] = true;
				if (selected[6])
				{
					i = 6;
					StartCoroutine(ApperSelected());
				}
			}
			if (Input.GetMouseButtonDown(0) && buttons[7].HitTest(Input.mousePosition))
			{
				selected[7] = true;
				if (selected[7])
				{
					i = 7;
					StartCoroutine(ApperSelected());
				}
			}
			if (Input.GetMouseButtonDown(0) && buttons[8].HitTest(Input.mousePosition))
			{
				selected[8] = true;
				if (selected[8])
				{
					i = 8;
					StartCoroutine(ApperSelected());
				}
			}
		}
	}

	public virtual IEnumerator ApperSelected()
	{
		tim = cooldown;
		if (player)
		{
			Destroy(player);
		}
		Instantiate(explosion, target.transform.position, target.transform.rotation);
		selected[i] = false;
		// i is read after the wait, so the spawn uses whichever index was last clicked by then.
		yield return new WaitForSeconds(1);
		Instantiate(SelecCharacter[i], target1.transform.position, target1.transform.rotation);
	}

	public virtual void Main()
	{
	}
}
