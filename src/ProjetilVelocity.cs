/*
 * Gives the attached Rigidbody a one-time velocity of spd along its forward axis at Start; physics
 * moves it afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class ProjetilVelocity : MonoBehaviour
{
    public float spd;

    public virtual void Start()
    {
        Throw();
    }

    public virtual void Update()
    {
    }

    public virtual void Throw()
    {
        rigidbody.velocity = transform.forward*spd;
    }

    public virtual void Main()
    {
    }
}
