/*
 * Shop screen navigation: a left click on Play loads the testes scene and one on Back loads the
 * menu scene.
 */
using System;
using UnityEngine;

[Serializable]
public class ShopButtons : MonoBehaviour
{
    public GUITexture Play;

    public GUITexture Back;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0) && Play.HitTest(Input.mousePosition)) Application.LoadLevel("testes");

        if (Input.GetMouseButtonDown(0) && Back.HitTest(Input.mousePosition)) Application.LoadLevel("menu");
    }

    public virtual void Main()
    {
    }
}
