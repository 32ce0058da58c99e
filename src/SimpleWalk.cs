//simplewalk/ thirdperson script
using UnityEngine;

[System.Serializable]
public class SimpleWalk : MonoBehaviour
{
	public float speed;
	public float turnSpeed;
	public float gravity;
	public float jumpStrength;
	public AudioClip myRoroSFX;
	public int myStrafe;
 
	private Vector3 moveDirection;


    public SimpleWalk()
    {
        speed = 25;
		turnSpeed = 40;
		gravity = 20;
		jumpStrength = 40;
		myStrafe = 0;
		moveDirection = Vector3.zero;
    }


    public void Update()
    {
        CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));

        // Horizontal input turns the character about Y, e.g. full input with the default turnSpeed
        // gives 40 degrees per second.
        controller.transform.Rotate(0, turnSpeed * Input.GetAxis("Horizontal") * Time.deltaTime, 0);

        // Gravity is a fixed downward component rebuilt each frame rather than accumulated, and
        // Vertical input goes on local Z before conversion to world space.
        moveDirection = new Vector3(0, -1 * gravity, Input.GetAxis("Vertical"));

        moveDirection = transform.TransformDirection(moveDirection);
        // Speed also scales the gravity component, so default downward motion is 20 times 25,
        // giving 500 units per second.
        moveDirection *= speed;

        // Move the controller
        controller.Move(moveDirection * Time.deltaTime);
    }

	public void Main (){}
}
