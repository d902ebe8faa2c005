using UnityEngine;

public class Hasu : MonoBehaviour {
	
	public float energia;
}
