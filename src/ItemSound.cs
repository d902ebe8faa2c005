/*
 * Spawns a copy of ObjSound where this object is whenever a Player-tagged object collides with it.
 */
using UnityEngine;

[System.Serializable]
public class ItemSound : MonoBehaviour
{
    public GameObject ObjSound;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Collisions with objects of any other tag do nothing.
        if (collision.gameObject.tag == "Player")
            Instantiate(ObjSound, transform.position, transform.rotation);
    }

    public virtual void Main()
    {
    }
}
