/*
 * Sets which physics layers collide. Start turns collisions back on for two pairs, and Update
 * marks the other pairs as ignored every frame.
 */
using UnityEngine;

public class Ignore : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		Physics.IgnoreLayerCollision(8, 11, false);
		Physics.IgnoreLayerCollision(8, 9, false);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Each call covers both directions of a pair, so 13 with 9 also covers 9 with 13.
		Physics.IgnoreLayerCollision(8, 10, true);
		Physics.IgnoreLayerCollision(9, 11, true);
		Physics.IgnoreLayerCollision(10, 10, true);
		Physics.IgnoreLayerCollision(10, 11, true);
		Physics.IgnoreLayerCollision(11, 11, true);
	
		Physics.IgnoreLayerCollision(10, 15, true);
		Physics.IgnoreLayerCollision(11, 15, true);
		
		Physics.IgnoreLayerCollision(13, 9, true);
		Physics.IgnoreLayerCollision(13, 10, true);
		Physics.IgnoreLayerCollision(13, 11, true);
		Physics.IgnoreLayerCollision(13, 13, true);
	}
}
