/*
 * At each Target point in turn, smoke appears, and 0.1 seconds later PergaminhoObj is spawned and
 * launched along this object's forward at speed spd.
 */
using UnityEngine;
using System.Collections;

public class PergaminhoBomb1 : MonoBehaviour {
	
	public GameObject PergaminhoObj;
	public GameObject smoke;
	public GameObject bomb;
	public Transform[] Target = new Transform[3];
	
	public int limit;
	public float tim;
	public GameObject[] shuri = new GameObject[4];
	public float spd;
	
	void Start () 
	{
		StartCoroutine(Shuriken());
	}
	
	void Update ()
	{	
		
		
	}
	
	IEnumerator Shuriken()
	{	
		for(int i=0; i<limit; i++)
    	{
			// With limit 2 and tim 0.5, the launches come at 0.6 and 1.2 seconds.
			yield return new WaitForSeconds(tim);
			Instantiate(smoke, Target[i].transform.position, Target[i].transform.rotation);
			yield return new WaitForSeconds(0.1f);
			GameObject clone = Instantiate(PergaminhoObj, Target[i].transform.position, Target[i].transform.rotation) as GameObject;
			clone.rigidbody.velocity = transform.forward * spd; 
    	}
	}
	
}
