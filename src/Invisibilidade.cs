/*
 * Hides this object's renderer while an object named ShadowStep(Clone) or FlashStep(Clone) exists,
 * checking on each physics step.
 */
using UnityEngine;

public class Invisibilidade : MonoBehaviour {
	public GameObject player;

	// Use this for initialization
	void Start () {

	}
	
	void FixedUpdate () {
		if(player == null) player = GameObject.Find("ShadowStep(Clone)");
		if(player == null) player = GameObject.Find("FlashStep(Clone)");

		if (player) gameObject.renderer.enabled = false;
		else gameObject.renderer.enabled = true;

	}
}
