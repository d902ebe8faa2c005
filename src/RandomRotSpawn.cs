using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// Gives a spawned object a partly random rotation.
/// </summary>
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
        // First zeroes the x and y quaternion components. The enabled flags then replace single
        // components with values from a fresh random rotation.
        int resetX = 0;
        var rotationX = transform.rotation;
        rotationX.x = resetX;
        transform.rotation = rotationX;
        var resetY = 0;
        var rotationY = transform.rotation;
        rotationY.y = resetY;
        transform.rotation = rotationY;
        if (bx)
        {
            // Each flag draws its own Random.rotation, so the components come from different
            // rotations.
            var randomX = Random.rotation.x;
            var rotation = transform.rotation;
            rotation.x = randomX;
            transform.rotation = rotation;
        }

        if (by)
        {
            var randomY = Random.rotation.y;
            var rotation = transform.rotation;
            rotation.y = randomY;
            transform.rotation = rotation;
        }

        if (bz)
        {
            var randomZ = Random.rotation.z;
            var rotation = transform.rotation;
            rotation.z = randomZ;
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
