/*
 * At Start, overwrites chosen quaternion components of this object's rotation with values from
 * random rotations.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class RandomRotSpawn : MonoBehaviour
{
    public float x1;

    public float y1;

    public float z1;

    public bool bx;

    public bool by;

    public bool bz;

    public virtual void Start()
    {
        // Quaternion x and y are zeroed first while z and w keep their values; each flag then
        // replaces one raw component, not an Euler angle.
        var rotationX = transform.rotation;
        rotationX.x = 0;
        transform.rotation = rotationX;
        var rotationY = transform.rotation;
        rotationY.y = 0;
        transform.rotation = rotationY;
        if (bx)
        {
            var rotation = transform.rotation;
            // Each flag draws its own Random.rotation, so the components come from different
            // quaternions.
            rotation.x = Random.rotation.x;
            transform.rotation = rotation;
        }

        if (by)
        {
            var rotation = transform.rotation;
            rotation.y = Random.rotation.y;
            transform.rotation = rotation;
        }

        if (bz)
        {
            var rotation = transform.rotation;
            rotation.z = Random.rotation.z;
            transform.rotation = rotation;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
