/*
 * Slides MoveWeaponBox along x at speed units per second, in two phases. While showweapon is set,
 * it moves until x passes limitposMin. Go then plays audio1, and after one second moves the box
 * again for one more second, roughly speed units, before stopping.
 */
using UnityEngine;
using System.Collections;

public class kv : MonoBehaviour {
	

	public bool showweapon;
	public bool showweapon1;
	
	
	public GameObject MoveWeaponBox;
	
	public float limitSizeMax;
	public float limitSizeMin; 
	
   	public float limitposMax;
   	public float limitposMin; 
		
	public float speed;
	
	public AudioSource audio1;
	
void  Start() 
{
	
}

void  Update ()
{
	
	        if(showweapon == true) {
			
			MoveWeaponBox.transform.position = new Vector3( MoveWeaponBox.transform.position.x + (speed * Time.deltaTime),MoveWeaponBox.transform.position.y, MoveWeaponBox.transform.position.z );
			
					if (MoveWeaponBox.transform.position.x > limitposMin)
						StartCoroutine(Go());	
						

	        }
	
	
			if(showweapon1 == true) {
	
			MoveWeaponBox.transform.position = new Vector3( MoveWeaponBox.transform.position.x + (speed * Time.deltaTime),MoveWeaponBox.transform.position.y, MoveWeaponBox.transform.position.z );
			
					
			 }

	
	
	}


IEnumerator Go() {
	
	audio1.Play();
	// showweapon is cleared before the first yield, so the Update that started Go starts no second
	// one.
	showweapon = false;
	yield return new WaitForSeconds(1);
	showweapon1 = true;
	
	yield return new WaitForSeconds(1);
	
	showweapon1 = false;
	

}
		
}
