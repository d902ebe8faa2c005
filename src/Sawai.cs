using UnityEngine;

public class Sawai : MonoBehaviour {
	
	public float energia;
}
