// Stand-in for the Unity engine's value types: vectors, rotation, colour, rectangles and the enums
// the game names.

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// Moves current toward target by at most maxDistanceDelta, never past it.
		/// </summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 delta = target - current;
			float distance = (float)System.Math.Sqrt (delta.x * delta.x + delta.y * delta.y + delta.z * delta.z);
			if (distance <= maxDistanceDelta || distance == 0f)
			{
				return target;
			}
			return current + delta * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity
		{
			get { return new Quaternion { w = 1f }; }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public static Color white { get { return new Color (1f, 1f, 1f); } }
		public static Color black { get { return new Color (0f, 0f, 0f); } }
	}

	/// <summary>
	/// A screen rectangle with its origin at the top left, as GUI uses it.
	/// </summary>
	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// As in Unity, a rect with a negative width or height contains no point.
		/// </summary>
		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public enum ScaleMode
	{
		StretchToFill,
		ScaleToFit
	}

	public enum KeyCode
	{
		Escape
	}
}
