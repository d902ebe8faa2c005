/*
 * On scene start, shows the saved best score and stores the saved kill count as the new best when
 * it is higher.
 */
using System;
using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
    public int inimigosmortos;

    public GUIText Highinimigosmortoscontador;
    public int Highinimigosmortos;

    public virtual void Start()
    {
        inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
        Highinimigosmortos = PlayerPrefs.GetInt("High");
        // The label shows the best read before the update below, so a new record appears only on a
        // later load.
        Highinimigosmortoscontador.text = Highinimigosmortos.ToString("0");
        if (inimigosmortos > Highinimigosmortos)
        {
            PlayerPrefs.SetInt("High", inimigosmortos);
        }
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void Main()
    {
    }
}
