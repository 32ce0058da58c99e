/*
 * Each frame turns the object to look at the object tagged MainCamera, then zeroes the x and z
 * components of its rotation quaternion.
 */
using UnityEngine;

[System.Serializable]
public class FaceCameraLevel : MonoBehaviour {
	public FaceCameraLevel(){}

	public void Update () 
	{

			GameObject mainCamera = GameObject.FindWithTag("MainCamera");
			transform.LookAt(mainCamera.transform);
			Quaternion rotation = transform.rotation;
			rotation.x = 0;
			transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.z = 0;
		transform.rotation = rotation;
	}
	public void Main() {}
}
