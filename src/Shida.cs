using UnityEngine;

public class Shida : MonoBehaviour {
	
	public float energia;
}
