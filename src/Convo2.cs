//convo script holding a sequence of text lines, narrator animations and rotation settings
//when the player enters the trigger, each entry is shown in turn, then the object destroys itself

//text and animation data to be placed in order of interaction in the arrays
using UnityEngine;

[System.Serializable]
public class Convo2 : MonoBehaviour {
	 
	public string[] myText;
	public AnimationClip[] myAnimChange;
	public int[] myRotate;
	public GUITexture skyrim;
	
	public float myTimer;
	public float myTimeLimit;
	public int mySwitch;
	public int myTextCounter;

	public Convo2()
	{
		myTimer = 0;
		myTimeLimit = 3;
		mySwitch = 0;
		myTextCounter = 0;
	}
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			GameObject text =GameObject.FindWithTag("Textbar");
			GUIText myguiText = (GUIText) text.GetComponent("GUIText");
			// The first line shows at once on entry; an empty array throws here.
			myguiText.text = myText[0];
			mySwitch = 1;
		}
		
	}
	
	// Update is called once per frame
	public void Update () {
		//when active, count up to the time limit, then show the next text, destroy itself after the last one
		
		if(mySwitch == 1)
		{
			myTimer += Time.deltaTime;
			// Each time limit elapses, the counter moves to the next entry and the timer restarts.
			if(!(myTimer < myTimeLimit))
				{
				myTimer = 0;
				myTextCounter++;
				
				}
			if(myTextCounter < myText.Length)
				{
				// A null entry keeps the previous line on the text bar.
				if(myText[myTextCounter] != null)
					{
					GameObject text =GameObject.FindWithTag("Textbar");
					GUIText myguiText = (GUIText) text.GetComponent("GUIText");				
					myguiText.text = myText[myTextCounter];
				
					}
				
				
				}
			else
			{
			// Once past the last text entry the trigger object destroys itself, so myRotate and
			// myAnimChange are only indexed while the counter is below myText.Length.
			Destroy(this.gameObject);
			return;
			}
			
			
			//if myRotate index = 1, rotate script is turned on, else if myRotate index is 0, it is turned off
			GameObject rotate =GameObject.FindWithTag("Rotate");
			MagicPyramidScript rotateScript = (MagicPyramidScript) rotate.GetComponent("MagicPyramidScript");
			// myRotate and myAnimChange must be at least as long as myText; values other than 0 or
			// 1 leave the rotate script as it is.
			if(myRotate[myTextCounter] == 1)
				rotateScript.enabled = true;
			if(myRotate[myTextCounter] == 0)
				rotateScript.enabled = false;
			
			// This runs every frame, so a non-null clip restarts every frame until the counter
			// moves on.
			if(myAnimChange[myTextCounter] != null)
				{
				  GameObject narrate = GameObject.FindWithTag("Narrator");
				  Animation myAnim = (Animation)narrate.GetComponent("Animation");
				  myAnim.clip = myAnimChange[myTextCounter];
				  myAnim.Play();
				}
			
		}
	}
	public void Main() {}
}
