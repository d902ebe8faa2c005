/*
 * Shows the saved kill count, rereading it in Start and at every physics step so values written
 * elsewhere appear.
 */
using System;
using UnityEngine;

[Serializable]
public class Score1 : MonoBehaviour
{
    public int inimigosmortos;

    public GUIText inimigosmortoscontador;

    public int Highinimigosmortos;

    public virtual void Start()
    {
        // GetInt returns 0 when the key has never been saved.
        inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
        inimigosmortoscontador.text = inimigosmortos.ToString("0");
    }

    public virtual void FixedUpdate()
    {
        inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
        inimigosmortoscontador.text = inimigosmortos.ToString("0");
    }

    public virtual void Main()
    {
    }
}
