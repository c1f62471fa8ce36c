// Stand-in for the Unity engine's value types and maths: Vector2, Vector3, Quaternion, Mathf,
// Random, Rect and Ray, with the engine's left-handed, y-up conventions.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y); }
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (a - b).magnitude;
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ")";
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 down
		{
			get { return new Vector3(0, -1, 0); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public void Set(float newX, float newY, float newZ)
		{
			x = newX;
			y = newY;
			z = newZ;
		}

		public static float Magnitude(Vector3 v)
		{
			return v.magnitude;
		}

		public static Vector3 Normalize(Vector3 v)
		{
			float m = v.magnitude;
			if (m > 1e-5f)
			{
				return new Vector3(v.x / m, v.y / m, v.z / m);
			}
			return new Vector3(0, 0, 0);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		/// <summary>
		/// The angle in degrees between the two directions, 0 to 180.
		/// </summary>
		public static float Angle(Vector3 from, Vector3 to)
		{
			float m = from.magnitude * to.magnitude;
			if (m < 1e-15f)
			{
				return 0;
			}
			float dot = (from.x * to.x + from.y * to.y + from.z * to.z) / m;
			if (dot > 1) dot = 1;
			if (dot < -1) dot = -1;
			return (float)(Math.Acos(dot) * 180.0 / Math.PI);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")";
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		/// <summary>
		/// The constructor is internal here, and Inverse below is an instance method. Unity's
		/// Quaternion has a public constructor and a static Quaternion.Inverse.
		/// </summary>
		internal Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0, 0, 0, 1); }
		}

		static Quaternion AngleAxis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		/// <summary>
		/// Rotates by z, then x, then y degrees.
		/// </summary>
		public static Quaternion Euler(float ex, float ey, float ez)
		{
			return AngleAxis(ey, 0, 1, 0) * AngleAxis(ex, 1, 0, 0) * AngleAxis(ez, 0, 0, 1);
		}

		internal static Quaternion Euler(Vector3 e)
		{
			return Euler(e.x, e.y, e.z);
		}

		internal Quaternion Inverse()
		{
			return new Quaternion(-x, -y, -z, w);
		}

		public Vector3 eulerAngles
		{
			get
			{
				float r12 = 2 * (y * z - w * x);
				float r02 = 2 * (x * z + w * y);
				float r22 = 1 - 2 * (x * x + y * y);
				float r10 = 2 * (x * y + w * z);
				float r11 = 1 - 2 * (x * x + z * z);
				if (r12 > 1) r12 = 1;
				if (r12 < -1) r12 = -1;
				double ex = Math.Asin(-r12);
				double ey = Math.Atan2(r02, r22);
				double ez = Math.Atan2(r10, r11);
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
			set
			{
				this = Euler(value.x, value.y, value.z);
			}
		}

		static float Degrees(double radians)
		{
			double d = radians * 180.0 / Math.PI;
			d = d % 360.0;
			if (d < 0) d += 360.0;
			if (d >= 359.9995) d = 0;
			return (float)d;
		}

		/// <summary>
		/// The rotation that looks along forward with y up. A zero vector gives identity.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			float m = forward.magnitude;
			// A near-zero vector returns identity silently here. Unity also logs that the look
			// rotation viewing vector is zero.
			if (m < 1e-5f)
			{
				return identity;
			}
			double pitch = Math.Asin(-forward.y / m) * 180.0 / Math.PI;
			double yaw = Math.Atan2(forward.x, forward.z) * 180.0 / Math.PI;
			return Euler((float)pitch, (float)yaw, 0);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float x2 = q.x * 2, y2 = q.y * 2, z2 = q.z * 2;
			float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2;
			float xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
			float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
			return new Vector3(
				(1 - (yy + zz)) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
				(xy + wz) * v.x + (1 - (xx + zz)) * v.y + (yz - wx) * v.z,
				(xz - wy) * v.x + (yz + wx) * v.y + (1 - (xx + yy)) * v.z);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Ceil(float f)
		{
			return (float)Math.Ceiling(f);
		}

		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}

		/// <summary>
		/// Rounds halves to the even number, as the engine does.
		/// </summary>
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}

		public static float Sin(float radians)
		{
			return (float)Math.Sin(radians);
		}

		public static float Cos(float radians)
		{
			return (float)Math.Cos(radians);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>
		/// The int version excludes max and gives min when max is not above it.
		/// </summary>
		public static int Range(int min, int max)
		{
			if (max <= min)
			{
				return min;
			}
			return generator.Next(min, max);
		}

		/// <summary>
		/// The float version includes both ends.
		/// </summary>
		public static float Range(float min, float max)
		{
			float f = min + (float)(generator.NextDouble() * (max - min));
			return f > max ? max : f;
		}
	}

	public struct Rect
	{
		/// <summary>
		/// This Rect has only internal fields and no constructor, so scripts can neither build one
		/// nor read its edges. Unity's Rect has public x, y, width and height and constructors.
		/// </summary>
		internal float x, y, width, height;

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Ray
	{
		/// <summary>
		/// Unity's Ray has a constructor, public origin and direction, and normalises the
		/// direction. This one has internal fields only.
		/// </summary>
		internal Vector3 origin;
		internal Vector3 direction;
	}
}
