/*
 * After tim seconds from Start, spawns one Slashobj at the target's position and rotation.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Susahand : MonoBehaviour{
	public virtual void Start(){
		StartCoroutine(Slash());
	}
	
	public virtual void Update(){
	}
	
	public GameObject target;
	
	public GameObject Slashobj;
	
	public float tim;
	
	public virtual IEnumerator Slash(){
		yield return new WaitForSeconds(tim);
		// The target's transform is read only when the wait ends.
		GameObject.Instantiate(Slashobj, this.target.transform.position, this.target.transform.rotation);
	}
	
	public virtual void Main(){
	}
	
}
