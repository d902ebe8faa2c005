using UnityEngine;

public class Kura : MonoBehaviour {
	
	public float energia;
}
