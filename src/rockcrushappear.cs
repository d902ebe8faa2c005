using UnityEngine;
using System.Collections;

public class rockcrushappear : MonoBehaviour {
	
	public GameObject Shuriken;
	public float spd;
	public float tim;
	// Use this for initialization
	void Start () {
		// The object stays hidden for tim seconds after this script starts.
		Shuriken.active = false;
		StartCoroutine(apear());
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		
	}

	IEnumerator apear()
	{
		yield return new WaitForSeconds(tim);
		Shuriken.active = true;
	}
}
