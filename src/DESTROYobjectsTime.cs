/*
 * Destroys its object tempopradestruir seconds after its first Update, and each frame until then
 * starts another such timer.
 */
using UnityEngine;
using System.Collections;

public class DESTROYobjectsTime : MonoBehaviour {
	
public float tempopradestruir;	
	
	// Update is called once per frame
		void Update ()
		{
			StartCoroutine(Tempodestroir());
		}
	
	IEnumerator Tempodestroir()
	{
		yield return new WaitForSeconds(tempopradestruir);
		Destroy(gameObject);
	}
}
