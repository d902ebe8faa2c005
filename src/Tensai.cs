using UnityEngine;

public class Tensai : MonoBehaviour {
	
	public float energia;
}
