using UnityEngine;

public class Trunks : MonoBehaviour {
	
	public float energia;
}
