/*
 * On any collision, spawns the hit effect at its own position and destroys itself.
 */
using UnityEngine;

public class KiblastEnemi : MonoBehaviour {
	
public GameObject hit;	
	
	

void Start () {

}

void Update () {
}


void OnCollisionEnter (Collision collision){

	Instantiate(hit, transform.position,transform.rotation);
	Destroy(gameObject);
}



}
