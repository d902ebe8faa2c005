/*
 * Stages an attack at up to limit Target points. For each point, smoke appears and then
 * PergaminhoObj. After all of them, a bomb is launched from each point along this object's forward
 * at speed spd.
 */
using UnityEngine;
using System.Collections;

public class PergaminhoBomb : MonoBehaviour {
	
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
		// With limit 3 and tim 1, scrolls appear at 1.1, 2.2 and 3.3 seconds and bombs at 3.6, 3.7
		// and 3.8. limit must not exceed Target's length.
		for(int i=0; i<limit; i++)
    	{
			yield return new WaitForSeconds(tim);
			Instantiate(smoke, Target[i].transform.position, Target[i].transform.rotation);
			yield return new WaitForSeconds(0.1f);
			Instantiate(PergaminhoObj, Target[i].transform.position, Target[i].transform.rotation);
    	}
		
		yield return new WaitForSeconds(0.2f);
		
		for(int i=0; i<limit; i++)
    	{	
			yield return new WaitForSeconds(0.1f);
			GameObject clone = Instantiate(bomb, Target[i].transform.position, Target[i].transform.rotation) as GameObject;
			// The bomb prefab needs a Rigidbody.
			clone.rigidbody.velocity = transform.forward * spd; 
			
    	}
	}
	
}
