using UnityEngine;

public class Zero : MonoBehaviour {
	
	public float energia;
	public GameObject LightningCoAtk;
	
	public void LightningCoAtkactive()
	{
		LightningCoAtk.active = true;
	}
}
