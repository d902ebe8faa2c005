/*
 * Drives a menu screen from left mouse clicks: two buttons toggle panels that animate every frame,
 * and three others load a scene or quit. The weapon toggle slides MoveWeaponBox along x between
 * two clamps, and the plus toggle grows or shrinks the first MoveObject entry. Both animations
 * share speed and run every frame in the direction their flag gives, so the panels keep moving
 * until clamped even without input.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu2 : MonoBehaviour
{
    public GameObject[] MoveObject = new GameObject[3];

    public GameObject MoveWeaponBox;

    public GUITexture ButtonWeapons;
    /// <summary>
    /// When true the weapon box slides toward lower x and stops at limitposMax; when false it
    /// slides toward higher x and stops at limitposMin.
    /// </summary>
    public bool showweapon;
    public float limitposMax;
    public float limitposMin;

    public GUITexture ButtonNinjas;

    public GUITexture ButtonPlus;

    public GUITexture ButtonPlay;

    public GUITexture ButtonClose;

    public AudioSource Sound;

    public bool show;
    public float limitSizeMax;
    public float limitSizeMin;
    /// <summary>
    /// Units per second for both slide and scale; with speed 2 and a 0.02 s frame, each step moves
    /// or scales by 0.04.
    /// </summary>
    public float speed;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0) && ButtonWeapons.HitTest(Input.mousePosition) && !showweapon)
        {
            Sound.Play();
            showweapon = true;
        }
        else
        {
            if (Input.GetMouseButtonDown(0) && ButtonWeapons.HitTest(Input.mousePosition) && showweapon)
            {
                Sound.Play();
                showweapon = false;
            }
        }

        if (showweapon)
        {
            var movedPosition = MoveWeaponBox.transform.position;
            movedPosition.x -= speed*Time.deltaTime;
            MoveWeaponBox.transform.position = movedPosition;
            // Clamping after the move pulls a one-frame overshoot back to exactly limitposMax.
            if (MoveWeaponBox.transform.position.x < limitposMax)
            {
                var limitPosition = MoveWeaponBox.transform.position;
                limitPosition.x = limitposMax;
                MoveWeaponBox.transform.position = limitPosition;
            }
        }

        if (!showweapon)
        {
            var movedPosition = MoveWeaponBox.transform.position;
            movedPosition.x += speed*Time.deltaTime;
            MoveWeaponBox.transform.position = movedPosition;
            if (MoveWeaponBox.transform.position.x > limitposMin)
            {
                var limitPosition = MoveWeaponBox.transform.position;
                limitPosition.x = limitposMin;
                MoveWeaponBox.transform.position = limitPosition;
            }
        }


        if (Input.GetMouseButtonDown(0) && ButtonPlus.HitTest(Input.mousePosition) && !show)
        {
            Sound.Play();
            show = true;
        }
        else
        {
            if (Input.GetMouseButtonDown(0) && ButtonPlus.HitTest(Input.mousePosition) && show)
            {
                Sound.Play();
                show = false;
            }
        }

        if (show)
        {
            // The loop runs for index 0 only, so MoveObject entries 1 and 2 are never scaled.
            for (var index = 0; index < 1; index++)
            {
                var scaleForX = MoveObject[index].transform.localScale;
                scaleForX.x += speed*Time.deltaTime;
                MoveObject[index].transform.localScale = scaleForX;
                var scaleForY = MoveObject[index].transform.localScale;
                scaleForY.y += speed*Time.deltaTime;
                MoveObject[index].transform.localScale = scaleForY;
                // Past limitSizeMax the scale snaps to 1 on every axis, not to limitSizeMax, and z
                // is set too although only x and y grow.
                if (MoveObject[index].transform.localScale.x > limitSizeMax)
                    MoveObject[index].transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }

        if (!show)
        {
            for (var index = 0; index < 1; index++)
            {
                var scaleForX = MoveObject[index].transform.localScale;
                scaleForX.x -= speed*Time.deltaTime;
                MoveObject[index].transform.localScale = scaleForX;
                var scaleForY = MoveObject[index].transform.localScale;
                scaleForY.y -= speed*Time.deltaTime;
                MoveObject[index].transform.localScale = scaleForY;
                // Once below limitSizeMin the scale is zeroed, and it stays at zero because each
                // later frame subtracts and snaps again.
                if (MoveObject[index].transform.localScale.x < limitSizeMin)
                    MoveObject[index].transform.localScale = new Vector3(0f, 0f, 0f);
            }
        }

        if (Input.GetMouseButtonDown(0) && ButtonNinjas.HitTest(Input.mousePosition))
        {
            Sound.Play();
            Application.LoadLevel("Shop1");
        }

        // Close quits without playing the click sound.
        if (Input.GetMouseButtonDown(0) && ButtonClose.HitTest(Input.mousePosition)) Application.Quit();

        if (Input.GetMouseButtonDown(0) && ButtonPlay.HitTest(Input.mousePosition))
        {
            Sound.Play();
            Application.LoadLevel("testes");
        }
    }

    public virtual void Main()
    {
    }
}
