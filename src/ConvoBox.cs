//convo script, shows text data and executes commands (animations and rotation) and then destroys itself
using UnityEngine;

[System.Serializable]
public class ConvoBox : MonoBehaviour {
	 
	public string myText;
	public AnimationClip myAnimChange;
	public int myRotate;
	public GUITexture skyrim;
	public int myDestroy;

	public ConvoBox()
	{
		myRotate = 0;
		myDestroy = 0;
	}
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			GameObject text =GameObject.FindWithTag("Textbar");
			GUIText myguiText = (GUIText) text.GetComponent("GUIText");
			myguiText.text = myText;
			// A myDestroy of 0 removes the trigger; the rest of this call still runs because
			// Destroy takes effect at the end of the frame.
			if(myDestroy == 0)
			Destroy(this.gameObject);
			
			if(myAnimChange != null)
				{
				  GameObject narrate = GameObject.FindWithTag("Narrator");
				  Animation myAnim = (Animation)narrate.GetComponent("Animation");
				  myAnim.clip = myAnimChange;
				  myAnim.Play();
				}
			
			
			//if myRotate = 1, rotate script is turned on, else if myRotate is 0, it is turned off
			GameObject rotate =GameObject.FindWithTag("Rotate");
			MagicPyramidScript rotateScript = (MagicPyramidScript) rotate.GetComponent("MagicPyramidScript");
			// Values other than 0 or 1 leave the rotate script unchanged.
			if(myRotate == 1)
				rotateScript.enabled = true;
			if(myRotate == 0)
				rotateScript.enabled = false;
			
			// When a texture is set, the object tagged Rotate is destroyed and the texture is
			// shown; later triggers that look up Rotate need another object with that tag.
			if(skyrim != null)
				{
				 GameObject lastRotate = GameObject.FindWithTag("Rotate");
				Destroy(lastRotate);
				skyrim.enabled = true;
				}
			
		}
		
	}
	public void Main() {}
}
