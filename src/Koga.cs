using UnityEngine;

public class Koga : MonoBehaviour {
	
	public float energia;
}
