// Stands in for the game engine's API: its vector and rotation types, with the math handed to System.Numerics.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		internal Vector3(System.Numerics.Vector3 v) : this(v.X, v.Y, v.Z) {}

		internal System.Numerics.Vector3 numerics => new System.Numerics.Vector3(x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		internal Quaternion(System.Numerics.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		internal System.Numerics.Quaternion numerics => new System.Numerics.Quaternion(x, y, z, w);

		// Turns about z, then x, then y, by angles in degrees.
		internal static Quaternion Euler(float x, float y, float z)
		{
			const float radians = System.MathF.PI / 180;
			return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
		}
	}
}
