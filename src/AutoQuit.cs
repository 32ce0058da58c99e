//triggers application quit a few seconds after the player enters the trigger
using UnityEngine;

[System.Serializable]
public class AutoQuit : MonoBehaviour {
	
	public float myTimer;
	public string myNewText;
	public int mySwitch;

	public AutoQuit()
	{
		myTimer = 0;
		mySwitch = 0;
	}
		
	/// <summary>
	/// Any collider tagged Player arms the timer; later entries change nothing.
	/// </summary>
	public void OnTriggerEnter(Collider other)
		{
			if(other.gameObject.tag == "Player")
				mySwitch = 1;
		}
	
		// Update is called once per frame
		public void Update () {
		if(mySwitch == 1)
		{
			myTimer += Time.deltaTime;
		
		// Quits once three seconds have passed after the player entered the trigger.
		if(!(myTimer < 3))
			Application.Quit();
		}
		
	}
	public void Main() {}
}
