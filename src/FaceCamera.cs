//face the camera, clearing the x and z rotation components
using UnityEngine;

[System.Serializable]
public class FaceCamera : MonoBehaviour 
{

	public FaceCamera(){}
	// Update is called once per frame
	public void Update () 
	{

			GameObject mainCamera = GameObject.FindWithTag("MainCamera");
			transform.LookAt(mainCamera.transform);
			Quaternion rotation = transform.rotation;
			// Zeroing x and then z leaves a non-normalized quaternion that Unity renormalizes on
			// assignment, so only the yaw remains approximately.
			rotation.x = 0;
			transform.rotation = rotation;
		// z is cleared on the rotation read back after x is cleared.
		rotation = transform.rotation;
		rotation.z = 0;
		transform.rotation = rotation;
	}
	public void Main() {}
}
