// Stands in for the game engine's API: the scene's objects and their components. Nothing is rendered and there is no physics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps every GameObject in one static live list, which the finders search and Destroy trims,
	/// so objects stay found until destroyed.
	/// </summary>
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Only a GameObject is removed, and at once; Unity also destroys a component passed
			// here, and waits until the end of the frame.
			GameObject.live.Remove(obj as GameObject);
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in GameObject.live)
				found.AddRange(gameObject.components.FindAll(type.IsInstanceOfType));
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type)
		{
			return components.Find(component => component.GetType().Name == type);
		}

		public static GameObject FindWithTag(string tag)
		{
			// Any tag, null included, is accepted, and an unmatched one gives null; Unity throws
			// for a tag not defined in its tag list.
			return live.Find(gameObject => gameObject.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

		public Component GetComponent(Type type)
		{
			return gameObject.components.Find(type.IsInstanceOfType);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		Quaternion localRotation = new Quaternion(System.Numerics.Quaternion.Identity);

		public Quaternion rotation
		{
			get => localRotation;
			set => localRotation = new Quaternion(System.Numerics.Quaternion.Normalize(value.numerics));
		}

		// Turns local +z towards the target, keeping the world's up direction up.
		public void LookAt(Transform target)
		{
			System.Numerics.Vector3 to = target.position.numerics - position.numerics;
			float level = MathF.Sqrt(to.X * to.X + to.Z * to.Z);
			rotation = new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(to.X, to.Z), -MathF.Atan2(to.Y, level), 0));
		}

		public void Rotate(Vector3 eulers)
		{
			Rotate(eulers.x, eulers.y, eulers.z);
		}

		public void Rotate(float x, float y, float z)
		{
			rotation = new Quaternion(localRotation.numerics * Quaternion.Euler(x, y, z).numerics);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return new Vector3(System.Numerics.Vector3.Transform(direction.numerics, localRotation.numerics));
		}
	}

	public class Collider : Component
	{
	}

	// Moves by the whole motion: there is no physics world to collide with.
	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			transform.position = new Vector3(transform.position.numerics + motion.numerics);
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;
		public void SetTextureScale(string name, Vector2 scale) => scales[name] = scale;
		public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
		public Vector2 GetTextureScale(string name) => scales.GetValueOrDefault(name);
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}
	}

	public class AnimationClip : Object
	{
	}

	public class AudioClip : Object
	{
	}
}
