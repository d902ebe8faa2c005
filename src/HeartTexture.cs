/*
 * Each frame shows one of two textures on a GUI heart image, chosen by the integer cheio.
 */
using UnityEngine;

[System.Serializable]
public class HeartTexture : MonoBehaviour
{
    public int cheio;
    public Texture[] acl;
    public GUITexture HeartGUI;

    public HeartTexture()
    {
        acl = new Texture[2];
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Values of cheio other than 0 or 1 leave the current texture unchanged.
        if (cheio == 1)
            HeartGUI.texture = acl[1];
        if (cheio == 0)
            HeartGUI.texture = acl[0];
    }

    public virtual void Main()
    {
    }
}
