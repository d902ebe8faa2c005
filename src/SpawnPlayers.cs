/*
 * Spawns the character picked on the selection screen: Start reads the saved index under
 * PlayerSelecionado and instantiates the matching Player prefab at this object's position and
 * rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnPlayers : MonoBehaviour
{
    public int PlayerSelecionado;

    public GameObject[] Player = new GameObject[16];

    public virtual void Start()
    {
        // With no saved value GetInt returns 0, so the first prefab spawns.
        PlayerSelecionado = PlayerPrefs.GetInt("PlayerSelecionado");
        spanwplayerSelected();
    }

    public virtual void Update()
    {
    }

    public virtual void spanwplayerSelected()
    {
        // Only indices 0 through 9 are compared, so any other saved value spawns nothing even
        // though the array holds 16 slots; at most one branch can match.
        if (PlayerSelecionado == 0)
            Instantiate(
                Player[0],
                transform.position,
                transform.rotation
            );

        if (PlayerSelecionado == 1)
            Instantiate(Player[1], transform.position, transform.rotation);

        if (PlayerSelecionado == 2)
            Instantiate(Player[2], transform.position, transform.rotation);

        if (PlayerSelecionado == 3)
            Instantiate(Player[3], transform.position, transform.rotation);

        if (PlayerSelecionado == 4)
            Instantiate(Player[4], transform.position, transform.rotation);

        if (PlayerSelecionado == 5)
            Instantiate(Player[5], transform.position, transform.rotation);

        if (PlayerSelecionado == 6)
            Instantiate(Player[6], transform.position, transform.rotation);

        if (PlayerSelecionado == 7)
            Instantiate(Player[7], transform.position, transform.rotation);

        if (PlayerSelecionado == 8)
            Instantiate(Player[8], transform.position, transform.rotation);

        if (PlayerSelecionado == 9)
            Instantiate(Player[9], transform.position, transform.rotation);
    }

    public virtual void Main()
    {
    }
}
