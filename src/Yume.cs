using UnityEngine;

public class Yume : MonoBehaviour {
	
	public float energia;
}
