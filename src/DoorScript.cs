//place in building trigger if character entering is going to be sent out a door
//linked to an exit point
using UnityEngine;

[System.Serializable]
public class DoorScript : MonoBehaviour 
{
	//the point where the character appears upon coming to that door
	public GameObject myExitPos;
	public DoorScript(){}

//as soon as doors are entered, take character to their respective exit points
	public void OnTriggerEnter (Collider other)
	{
	// myExitPos must be assigned, or moving the player throws.
	if(other.gameObject.tag == "Player")	
		other.gameObject.transform.position = myExitPos.transform.position;
	
	}
	public void Main() {}
}
