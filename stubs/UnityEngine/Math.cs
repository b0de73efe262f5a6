// Stand-in for the Unity engine (UnityEngine): its math types, with Unity's rotation order (z, then
// x, then y) and Euler angles read back between 0 and 360.
using System;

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

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		internal float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float length = d.magnitude;
			if (length <= maxDistanceDelta || length == 0)
				return target;
			return current + d * (maxDistanceDelta / length);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			return axis (0, 1, 0, y) * axis (1, 0, 0, x) * axis (0, 0, 1, z);
		}

		static Quaternion axis (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		internal static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		internal Vector3 eulerAngles {
			get {
				double m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z), m12 = 2 * (y * z - w * x);
				double ex = Math.Asin (Math.Max (-1, Math.Min (1, -m12)));
				double ey, ez;
				if (Math.Abs (m12) < 0.9999) {
					ey = Math.Atan2 (m02, m22);
					ez = Math.Atan2 (m10, m11);
				} else {
					ey = Math.Atan2 (-(2 * (x * z - w * y)), 1 - 2 * (y * y + z * z));
					ez = 0;
				}
				return new Vector3 (degrees (ex), degrees (ey), degrees (ez));
			}
		}

		static float degrees (double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			if (d < 0)
				d += 360;
			return d >= 359.9999 ? 0 : (float)d;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * Inverse (q);
			return new Vector3 (r.x, r.y, r.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color (0, 1, 0, 1); } }
		public static Color blue { get { return new Color (0, 0, 1, 1); } }
	}

	public struct Rect
	{
		float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		// Between the two bounds, whichever order they come in.
		public static float Range (float a, float b)
		{
			// b itself never comes back here, since NextDouble stays below 1; Unity's float Range
			// includes its maximum.
			return a + (float)random.NextDouble () * (b - a);
		}

		// From a up to but not including b.
		public static int Range (int a, int b)
		{
			return a == b ? a : a < b ? random.Next (a, b) : b + 1 + random.Next (0, a - b);
		}
	}
}
