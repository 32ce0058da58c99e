//test script, self explanitory
using UnityEngine;

[System.Serializable]
public class MagicPyramidScript : MonoBehaviour 
{
	public int myRotateSpeed;
	public int myXAxis;
	public int myYAxis;
	public MagicPyramidScript()
	{
		myRotateSpeed = 30;
		myXAxis = 0;
		myYAxis = 1;
	}
			
	public void Update()
		{
		// Each axis component is scaled by speed and frame time, so the defaults turn the object
		// 30 degrees per second about its local Y axis.
		transform.Rotate(new Vector3(myXAxis, myYAxis,0) 
			* myRotateSpeed * Time.deltaTime);
		}
	public void Main() {}
}
