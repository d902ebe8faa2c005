/*
 * Spawns one copy of the Sp prefab at this object's position and rotation on start.
 */
using System;
using UnityEngine;

[Serializable]
public class InstatiatSpcial : MonoBehaviour
{
	public GameObject Sp;

	public virtual void Start()
	{
		Instantiate(Sp, transform.position, transform.rotation);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
