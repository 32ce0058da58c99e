// Each test does the engine's part itself: it builds the objects, sets Time and the axes, and calls the scripts.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs each script against a fresh scene held in shared statics. The constructor first destroys
/// every object an earlier test left in the static live list, then rebuilds the Textbar, Narrator,
/// Rotate and Player objects that the assertions read. Each test sets Time and the Input axes
/// itself and calls Update or OnTriggerEnter directly, then checks positions, rotations, texts and
/// enabled flags. Time, Input, Application.quitting and the scene are all static, so parallel test
/// runs are turned off for the assembly.
/// </summary>
public class ScriptTests
{
	/// <summary>
	/// A 90° turn about y is the quaternion (0, sin 45°, 0, cos 45°), and cos 45° equals sin 45°.
	/// </summary>
	static readonly float sin45 = MathF.Sqrt(0.5f);
	readonly GUIText textbar;
	readonly Animation narrator;
	readonly MagicPyramidScript pyramid;
	readonly CharacterController player;

	public ScriptTests()
	{
		// Every GameObject gets a Transform when it is built, so finding Transforms reaches every
		// live object; the array is built before the loop, so removing objects from the live list
		// does not disturb it.
		foreach (Transform transform in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
			UnityEngine.Object.Destroy(transform.gameObject);
		textbar = Make("Textbar").AddComponent<GUIText>();
		narrator = Make("Narrator").AddComponent<Animation>();
		pyramid = Make("Rotate").AddComponent<MagicPyramidScript>();
		player = Enter("Player");
	}

	/// <summary>
	/// The tag also serves as the name, and the object stays at the origin.
	/// </summary>
	static GameObject Make(string tag)
	{
		GameObject gameObject = new GameObject(tag);
		gameObject.tag = tag;
		return gameObject;
	}

	static CharacterController Enter(string tag)
	{
		return Make(tag).AddComponent<CharacterController>();
	}

	static void Near(float x, float y, float z, Vector3 actual)
	{
		// The 1e-4 tolerance absorbs float rounding in the quaternion math.
		Assert.Equal(x, actual.x, 1e-4f);
		Assert.Equal(y, actual.y, 1e-4f);
		Assert.Equal(z, actual.z, 1e-4f);
	}

	[Fact]
	public void SimpleWalkStepsAlongItsFacingWithGravityAndTurnsWithHorizontal()
	{
		SimpleWalk walk = player.gameObject.AddComponent<SimpleWalk>();
		Time.deltaTime = 0.02f;
		Input.SetAxis("Vertical", 1);
		Input.SetAxis("Horizontal", 0);
		walk.Update();
		// z of 0.5 over a 0.02 s step means 25 units per second forward, and y of -10 means 500
		// per second downward.
		Near(0, -10, 0.5f, player.transform.position);

		player.transform.position = Vector3.zero;
		// After a 90° turn about y, local +z points along world +x, so the same step lands at x
		// 0.5.
		player.transform.Rotate(0, 90, 0);
		walk.Update();
		Near(0.5f, -10, 0, player.transform.position);

		// A quaternion with only w = 1 is the identity, which undoes the earlier turn.
		player.transform.rotation = new Quaternion { w = 1 };
		Input.SetAxis("Horizontal", 1);
		walk.Update();
		// The y part of a turn by angle a about y is sin(a/2), so this expects 0.8° in the 0.02 s
		// step, which is 40° per second.
		Assert.Equal(MathF.Sin(0.4f * MathF.PI / 180), player.transform.rotation.y, 1e-6f);
	}

	[Fact]
	public void DoorSendsOnlyThePlayerToItsExitPoint()
	{
		DoorScript door = Make("Door").AddComponent<DoorScript>();
		door.myExitPos = Make("Exit");
		door.myExitPos.transform.position = new Vector3(5, 1, 7);
		CharacterController other = Enter("Enemy");
		// Only the Player-tagged controller moves; the Enemy stays at the origin.
		door.OnTriggerEnter(other);
		Near(0, 0, 0, other.transform.position);
		door.OnTriggerEnter(player);
		Near(5, 1, 7, player.transform.position);
	}

	[Fact]
	public void ConvoBoxShowsItsLineAndRunsItsCommandsForThePlayer()
	{
		ConvoBox box = Make("Box").AddComponent<ConvoBox>();
		box.myText = "Hello";
		box.myAnimChange = new AnimationClip();
		// An Enemy entering must leave everything as it was built.
		box.OnTriggerEnter(Enter("Enemy"));
		Assert.Null(textbar.text);
		Assert.True(pyramid.enabled);
		Assert.NotNull(GameObject.FindWithTag("Box"));

		box.OnTriggerEnter(player);
		Assert.Equal("Hello", textbar.text);
		Assert.Same(box.myAnimChange, narrator.clip);
		Assert.True(narrator.isPlaying);
		Assert.False(pyramid.enabled);
		// The box removes its own object from the live list once it has run for the player.
		Assert.Null(GameObject.FindWithTag("Box"));

		box = Make("Box").AddComponent<ConvoBox>();
		box.myRotate = 1;
		box.myDestroy = 1;
		box.OnTriggerEnter(player);
		Assert.True(pyramid.enabled);
		Assert.NotNull(GameObject.FindWithTag("Box"));

		// pyramid.enabled is checked after being set false, and it stays false even though the
		// Rotate object is destroyed, because Destroy only drops the object from the live list.
		box.myRotate = 2;
		pyramid.enabled = false;
		box.skyrim = Make("Sky").AddComponent<GUITexture>();
		box.skyrim.enabled = false;
		box.OnTriggerEnter(player);
		Assert.False(pyramid.enabled);
		Assert.Null(GameObject.FindWithTag("Rotate"));
		Assert.True(box.skyrim.enabled);
	}

	[Fact]
	public void Convo2ShowsEachEntryInTurnThenDestroysItself()
	{
		Convo2 convo = Make("Convo").AddComponent<Convo2>();
		AnimationClip wave = new AnimationClip();
		convo.myText = new string[] { "one", null, "three" };
		convo.myAnimChange = new AnimationClip[] { wave, null, null };
		convo.myRotate = new int[] { 0, 2, 1 };
		convo.OnTriggerEnter(player);
		Assert.Equal("one", textbar.text);

		// With deltaTime at 1, each Update is one second.
		Time.deltaTime = 1;
		convo.Update();
		Assert.False(pyramid.enabled);
		Assert.Same(wave, narrator.clip);
		for (int second = 2; second <= 5; second++)
			convo.Update();
		Assert.Equal("one", textbar.text);
		Assert.False(pyramid.enabled);

		// The text stays "one" through the fifth second and becomes "three" at the sixth, with the
		// pyramid enabled again.
		convo.Update();
		Assert.Equal("three", textbar.text);
		Assert.True(pyramid.enabled);
		Assert.NotNull(GameObject.FindWithTag("Convo"));
		for (int second = 7; second <= 9; second++)
			convo.Update();
		// By the ninth second the Convo object has destroyed itself.
		Assert.Null(GameObject.FindWithTag("Convo"));
	}

	[Fact]
	public void AutoQuitQuitsThreeSecondsAfterThePlayerEnters()
	{
		int quits = 0;
		Action count = () => quits++;
		Application.quitting += count;
		AutoQuit autoQuit = Make("Quit").AddComponent<AutoQuit>();
		Time.deltaTime = 0.5f;
		autoQuit.OnTriggerEnter(Enter("Enemy"));
		// Ten half-second frames after an Enemy enters add up to 5 s, and there is still no quit.
		for (int frame = 0; frame < 10; frame++)
			autoQuit.Update();
		Assert.Equal(0, quits);

		autoQuit.OnTriggerEnter(player);
		for (int frame = 0; frame < 5; frame++)
			autoQuit.Update();
		Assert.Equal(0, quits);
		// Five frames, 2.5 s, are not enough; the sixth reaches 3 s and quits exactly once.
		autoQuit.Update();
		Assert.Equal(1, quits);
		// Unsubscribing keeps the static event from counting quits in later tests.
		Application.quitting -= count;
	}

	[Fact]
	public void AnimatedTextureUVShowsTheTileOfTheCurrentFrame()
	{
		GameObject sprite = Make("Sprite");
		Material material = sprite.AddComponent<Renderer>().material;
		AnimatedTextureUV animated = sprite.AddComponent<AnimatedTextureUV>();
		Time.time = 1;
		animated.Update();
		// A scale of (0.25, 1) expects four tiles across and one down, and at time 1 the offset
		// 0.25 selects the second tile.
		Assert.Equal(new Vector2(0.25f, 0), material.GetTextureOffset("_MainTex"));
		Assert.Equal(new Vector2(0.25f, 1), material.GetTextureScale("_MainTex"));

		animated.uvAnimationTileX = 2;
		animated.uvAnimationTileY = 2;
		Time.time = 0.5f;
		animated.Update();
		// With a 2×2 grid at time 0.5 the expected tile is the first one, at offset (0, 0).
		Assert.Equal(new Vector2(0, 0), material.GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void FaceCameraAndFaceCameraLevelTurnOnlyAboutYTowardsTheCamera()
	{
		// The camera lies along +x from both objects at the origin, so facing it is a 90° turn
		// about y; its height of 5 must not tilt either one.
		Make("MainCamera").transform.position = new Vector3(10, 5, 0);
		FaceCamera faceCamera = Make("Sign").AddComponent<FaceCamera>();
		FaceCameraLevel faceCameraLevel = Make("Tree").AddComponent<FaceCameraLevel>();
		faceCamera.Update();
		faceCameraLevel.Update();
		foreach (Transform turned in new Transform[] { faceCamera.transform, faceCameraLevel.transform })
		{
			Assert.Equal(0, turned.rotation.x);
			Assert.Equal(sin45, turned.rotation.y, 1e-5f);
			Assert.Equal(0, turned.rotation.z);
			Assert.Equal(sin45, turned.rotation.w, 1e-5f);
		}
	}

	[Fact]
	public void MagicPyramidTurnsAboutItsAxesAtItsSpeed()
	{
		MagicPyramidScript tilted = Make("Tilted").AddComponent<MagicPyramidScript>();
		tilted.myXAxis = 1;
		tilted.myYAxis = 0;
		Time.deltaTime = 1;
		pyramid.Update();
		tilted.Update();
		// sin 15° is the quaternion part of a 30° turn, so one second at the default speed should
		// turn the pyramid 30° about y, and the tilted one 30° about x.
		float sin15 = MathF.Sin(15 * MathF.PI / 180);
		Assert.Equal(sin15, pyramid.transform.rotation.y, 1e-5f);
		Assert.Equal(sin15, tilted.transform.rotation.x, 1e-5f);
	}
}
