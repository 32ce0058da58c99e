// Does the engine's part: builds a small scene in code, as the engine would load it, and runs its frames
// until AutoQuit quits. Arguments: the player's Vertical and Horizontal axes, 1 and 0 when none are given.
using System.Globalization;
using UnityEngine;

public static class Program
{
	const int framesPerSecond = 32;

	public static void Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Input.SetAxis("Vertical", args.Length > 0 ? float.Parse(args[0]) : 1);
		Input.SetAxis("Horizontal", args.Length > 1 ? float.Parse(args[1]) : 0);

		Make("Camera", "MainCamera", new Vector3(0, 10, -10));
		GUIText textbar = Make("Textbar", "Textbar", Vector3.zero).AddComponent<GUIText>();
		Animation narrator = Make("Narrator", "Narrator", Vector3.zero).AddComponent<Animation>();
		Transform pyramid = Make("Pyramid", "Rotate", Vector3.zero).AddComponent<MagicPyramidScript>().transform;
		Transform faceCamera = Make("Sign", null, new Vector3(10, 0, 0)).AddComponent<FaceCamera>().transform;
		Transform faceCameraLevel = Make("Tree", null, new Vector3(-10, 0, 10)).AddComponent<FaceCameraLevel>().transform;
		GameObject sprite = Make("Sprite", null, Vector3.zero);
		Material material = sprite.AddComponent<Renderer>().material;
		sprite.AddComponent<AnimatedTextureUV>();

		GameObject player = Make("Player", "Player", Vector3.zero);
		CharacterController controller = player.AddComponent<CharacterController>();
		player.AddComponent<SimpleWalk>();

		DoorScript door = Make("Door", null, Vector3.zero).AddComponent<DoorScript>();
		door.myExitPos = Make("Exit", null, new Vector3(0, 0, 100));
		ConvoBox convoBox = Make("ConvoBox", null, Vector3.zero).AddComponent<ConvoBox>();
		convoBox.myText = "Welcome to the pyramid.";
		convoBox.myRotate = 1;
		Convo2 convo2 = Make("Convo2", null, Vector3.zero).AddComponent<Convo2>();
		convo2.myText = new string[] { "The pyramid rests.", null, "The pyramid turns again." };
		convo2.myAnimChange = new AnimationClip[] { new AnimationClip { name = "Wave" }, null, new AnimationClip { name = "Bow" } };
		convo2.myRotate = new int[] { 0, 2, 1 };
		AutoQuit autoQuit = Make("Exit trigger", null, Vector3.zero).AddComponent<AutoQuit>();
		MonoBehaviour[] triggers = { door, convoBox, convo2, autoQuit };
		// The player enters each trigger at the end of these seconds, AutoQuit once Convo2's lines are over.
		int[] enterAt = { 2, 3, 4, 14 };

		bool quit = false;
		Application.quitting += () => quit = true;
		Time.deltaTime = 1f / framesPerSecond;
		for (int frame = 1; !quit; frame++)
		{
			Time.time = (float)frame / framesPerSecond;
			foreach (MonoBehaviour script in Object.FindObjectsOfType(typeof(MonoBehaviour)))
				if (script.enabled)
					Send(script, "Update");

			if (frame % framesPerSecond == 0)
			{
				int entered = System.Array.IndexOf(enterAt, frame / framesPerSecond);
				if (entered >= 0)
					Send(triggers[entered], "OnTriggerEnter", controller);
				Vector3 position = player.transform.position;
				Vector2 offset = material.GetTextureOffset("_MainTex");
				System.Console.WriteLine($"{Time.time,3:F0}s player ({position.x:F1}, {position.y:F1}, {position.z:F1}) text \"{textbar.text}\" clip {narrator.clip?.name ?? "-"} "
					+ $"pyramid {Yaw(pyramid)} faces {Yaw(faceCamera)} {Yaw(faceCameraLevel)} offset ({offset.x:F2}, {offset.y:F2})");
			}
		}
		System.Console.WriteLine($"quit at {Time.time:F2}s");
	}

	static GameObject Make(string name, string tag, Vector3 position)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		gameObject.transform.position = position;
		return gameObject;
	}

	// Calls a script's message method by name, as the engine finds it.
	static void Send(MonoBehaviour script, string message, params object[] args)
	{
		script.GetType().GetMethod(message)?.Invoke(script, args);
	}

	// The turn about y in degrees from 0 to 360, for rotations that only turn about y.
	static string Yaw(Transform transform)
	{
		return ((360 + 2 * System.MathF.Atan2(transform.rotation.y, transform.rotation.w) * 180 / System.MathF.PI) % 360).ToString("F0") + "°";
	}
}
