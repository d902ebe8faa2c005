/*
 * When this object hits anything tagged Enemy, it spawns collisioneffect here and calls
 * LightningCoAtkactive on the Player-tagged object's Zero component. A second later it may destroy
 * target.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ThunderDash : MonoBehaviour{
	public GameObject collisioneffect;
	
	public GameObject target;
	
	public bool destroy;
	
	public GameObject player;
	
	public virtual void Start(){
		// Found once at start. LightAtk uses it on every enemy hit.
		player = GameObject.FindGameObjectWithTag("Player");
	}
	
	public virtual void Update(){
	}
	
	public virtual void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "Enemy"){
			GameObject.Instantiate(collisioneffect, this.transform.position, this.transform.rotation);
			StartCoroutine(LightAtk());
		}
	}
	
	public virtual IEnumerator LightAtk(){
		var sc = (Zero)this.player.GetComponent(typeof(Zero));
		sc.LightningCoAtkactive();
		yield return new WaitForSeconds(1);
		// Removes target, not this object, and only when destroy is set.
		if (this.destroy) GameObject.Destroy(this.target.gameObject);
	}
	
	public virtual void Main(){
	}
	
}
