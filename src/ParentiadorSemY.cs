/*
 * Start resolves target once from the Player tag, replacing any value set in the Inspector. Update
 * then copies the target's x and z, followed by any rotation components whose flags are set.
 */
using System;
using UnityEngine;

/// <summary>
/// Makes this object follow the object tagged "Player", copying its x and z every frame and keeping its own y.
/// </summary>
[Serializable]
public class ParentiadorSemY : MonoBehaviour
{
    public Transform target;

    public bool rot1;

    public bool rot11;

    public bool rot111;

    public virtual void Start()
    {
        // FindWithTag returns null when nothing has the tag, and reading transform on it then
        // throws, so a Player-tagged object must exist when this Start runs.
        target = GameObject.FindWithTag("Player").transform;
    }

    public virtual void Update()
    {
        var positionX = gameObject.transform.position;
        positionX.x = target.transform.position.x;
        gameObject.transform.position = positionX;
        var positionZ = gameObject.transform.position;
        positionZ.z = target.transform.position.z;
        gameObject.transform.position = positionZ;

        if (rot1)
        {
            // rotation is a Quaternion, so the three flags copy raw quaternion x, y or z
            // components, not Euler angles, while w stays this object's own.
            var rotation = gameObject.transform.rotation;
            rotation.x = target.transform.rotation.x;
            gameObject.transform.rotation = rotation;
        }

        if (rot11)
        {
            var rotation = gameObject.transform.rotation;
            rotation.y = target.transform.rotation.y;
            gameObject.transform.rotation = rotation;
        }

        if (rot111)
        {
            var rotation = gameObject.transform.rotation;
            rotation.z = target.transform.rotation.z;
            gameObject.transform.rotation = rotation;
        }
    }

    public virtual void Main()
    {
    }
}
