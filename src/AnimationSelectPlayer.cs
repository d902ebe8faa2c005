using System;
using UnityEngine;

[Serializable]
public class AnimationSelectPlayer : MonoBehaviour
{
	public GameObject rotatearea;
	
	public float rot;

	public float originalMouseX;
	
	public bool connectedToMouse;
	
	public Transform myTransform;
	
	public Transform objconected;
	
	public Quaternion inicrot;
	
	public float rotTime;

	public virtual void Start()
	{
		inicrot = transform.rotation;
	}

	/// <summary>
	/// Clicking an object tagged "Player" lets the mouse spin it by the horizontal distance dragged; on release
	/// this object eases back to its starting rotation.
	/// </summary>
	public virtual void Update()
	{
		RaycastHit hit = new RaycastHit();
		Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown(0))
		{
			if (Physics.Raycast(r, out hit))
			{
				// Only objects tagged "Player" can be grabbed; clicks on anything else, or on
				// empty space, leave the drag state unchanged.
				if (hit.transform.tag == "Player")
				{
					originalMouseX = Input.mousePosition.x;
					connectedToMouse = true;
					objconected = hit.transform;
				}
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			connectedToMouse = false;
			objconected = null;
		}
		if (connectedToMouse)
		{
			// The yaw is the mouse x distance dragged since the press, in pixels, negated, so a 90-pixel
			// drag turns the model 90 degrees.
			objconected.transform.localEulerAngles = -new Vector3(0, Input.mousePosition.x - originalMouseX, 0f);
		}
		if (!connectedToMouse)
		{
			// Slerp by rotTime * deltaTime: with rotTime 5 at 60 fps it closes about 8% of the
			// remaining angle each frame.
			transform.rotation = Quaternion.Slerp(transform.rotation, inicrot, rotTime * Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}	
}
