/*
 * Character selection screen: a click on one of seven buttons saves that index under
 * PlayerSelecionado, which SpawnPlayers reads, and starts ApperSelected. The coroutine destroys
 * the shown character, spawns an explosion at target and, one second later, the chosen
 * SelecCharacter at target1. tim counts down from cooldown after each pick and clicks are ignored
 * until it reaches zero. FixedUpdate refinds the object tagged Player whenever the reference is
 * empty, so the next pick can destroy it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SlectApper : MonoBehaviour
{
    public GUITexture[] buttons = new GUITexture[7];

    public Texture[] bBlack = new Texture[6];

    public Texture[] bColor = new Texture[6];

    public GameObject target;

    public GameObject target1;


    public GameObject explosion;
    public GameObject[] SelecCharacter = new GameObject[7];

    /// <summary>
    /// Each flag is set on click and cleared by ApperSelected, so the check right after setting it
    /// always passes.
    /// </summary>
    public bool[] selected = new bool[7];

    public GameObject player;

    /// <summary>
    /// Index of the latest pick; ApperSelected reads it both before and after its one second wait.
    /// </summary>
    public int i;
    public bool func;

    public float tim;
    /// <summary>
    /// Seconds of input lockout per pick; a value below 1 lets another click change i before the
    /// pending spawn reads it.
    /// </summary>
    public float cooldown;

    public virtual void Start()
    {
    }

    public virtual void FixedUpdate()
    {
        if (player == null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }
    }

    public virtual void Update()
    {
        // func is decided once per frame before any click is checked, so several buttons hit in
        // the same frame each start a coroutine even though the first one resets tim.
        if (tim > 0)
        {
            tim -= Time.deltaTime;
            func = true;
        }
        else
        {
            func = false;
        }

        if (!func)
        {
            if (Input.GetMouseButtonDown(0) && buttons[0].HitTest(Input.mousePosition))
            {
                selected[0] = true;
                if (selected[0])
                {
                    i = 0;
                    StartCoroutine(ApperSelected());
                    PlayerPrefs.SetInt("PlayerSelecionado", 0);
                }
            }

            if (Input.GetMouseButtonDown(0) && buttons[1].HitTest(Input.mousePosition))
            {
                selected[1] = true;
                if (selected[1])
                {
                    i = 1;
                    StartCoroutine(ApperSelected());
                    PlayerPrefs.SetInt("PlayerSelecionado", 1);
                }
            }

            if (Input.GetMouseButtonDown(0) && buttons[2].HitTest(Input.mousePosition))
            {
                selected[2] = true;
                if (selected[2])
                {
                    i = 2;
                    StartCoroutine(ApperSelected());
                    PlayerPrefs.SetInt("PlayerSelecionado", 2);
                }
            }

            if (Input.GetMouseButtonDown(0) && buttons[3].HitTest(Input.mousePosition))
            {
                selected[3] = true;
                if (selected[3])
                {
                    i = 3;
                    StartCoroutine(ApperSelected());
                    PlayerPrefs.SetInt("PlayerSelecionado", 3);
                }
            }

            if (Input.GetMouseButtonDown(0) && buttons[4].HitTest(Input.mousePosition))
            {
                selected[4] = true;
                if (selected[4])
                {
                    i = 4;
                    StartCoroutine(ApperSelected());
                    PlayerPrefs.SetInt("PlayerSelecionado", 4);
                }
            }

            if (Input.GetMouseButtonDown(0) && buttons[5].HitTest(Input.mousePosition))
            {
                selected[5] = true;
                if (selected[5])
                {
                    i = 5;
                    StartCoroutine(ApperSelected());
                    PlayerPrefs.SetInt("PlayerSelecionado", 5);
                }
            }

            if (Input.GetMouseButtonDown(0) && buttons[6].HitTest(Input.mousePosition))
            {
                selected[6] = true;
                if (selected[6])
                {
                    i = 6;
                    StartCoroutine(ApperSelected());
                    PlayerPrefs.SetInt("PlayerSelecionado", 6);
                }
            }
        }
    }

    public virtual IEnumerator ApperSelected()
    {
        tim = cooldown;
        // Unity's bool test on an object is false once it has been destroyed, so a character
        // destroyed earlier is skipped here.
        if (player)
        {
            Destroy(player);
        }

        Instantiate(
            explosion,
            target.transform.position,
            target.transform.rotation
        );
        selected[i] = false;

        yield return new WaitForSeconds(1f);
        Instantiate(SelecCharacter[i], target1.transform.position, target1.transform.rotation);
    }

    public virtual void Main()
    {
    }
}
