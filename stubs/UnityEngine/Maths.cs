// Stand-in for Unity's maths types: Vector2, Vector3, Quaternion, Matrix4x4, Rect, Color, Mathf, Random, Ray, RaycastHit.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

		public static float Dot(Vector2 lhs, Vector2 rhs) { return lhs.x * rhs.x + lhs.y * rhs.y; }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static bool operator ==(Vector2 lhs, Vector2 rhs) { return (lhs - rhs).magnitude < 1e-5f; }
		public static bool operator !=(Vector2 lhs, Vector2 rhs) { return !(lhs == rhs); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public override bool Equals(object other) { return other is Vector2 v && x == v.x && y == v.y; }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2); }
		public override string ToString() { return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		/// <summary>
		/// Any index other than 0 or 1 reads and writes z in this stub, unlike Unity, which throws
		/// IndexOutOfRangeException for an index outside 0 to 2.
		/// </summary>
		public float this[int index]
		{
			get { return index == 0 ? x : index == 1 ? y : z; }
			set { if (index == 0) x = value; else if (index == 1) y = value; else z = value; }
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1e-5f ? this / m : zero;
			}
		}

		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 lhs, Vector3 rhs) { Vector3 d = lhs - rhs; return Dot(d, d) < 9.99999944E-11f; }
		public static bool operator !=(Vector3 lhs, Vector3 rhs) { return !(lhs == rhs); }

		public override bool Equals(object other) { return other is Vector3 v && x == v.x && y == v.y && z == v.z; }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }
		public override string ToString() { return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Unity's order: Z, then X, then Y.
		internal static Quaternion Euler(Vector3 e)
		{
			return AngleAxis(e.y, 1) * AngleAxis(e.x, 0) * AngleAxis(e.z, 2);
		}

		private static Quaternion AngleAxis(float degrees, int axis)
		{
			double h = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin(h), c = (float)Math.Cos(h);
			return new Quaternion(axis == 0 ? s : 0, axis == 1 ? s : 0, axis == 2 ? s : 0, c);
		}

		public Vector3 eulerAngles
		{
			get
			{
				double sinX = 2 * (w * x - y * z);
				double ex = Math.Abs(sinX) >= 1 ? Math.PI / 2 * Math.Sign(sinX) : Math.Asin(sinX);
				double ey = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				const double k = 180.0 / Math.PI;
				return new Vector3(Mathf.Repeat((float)(ex * k), 360), Mathf.Repeat((float)(ey * k), 360), Mathf.Repeat((float)(ez * k), 360));
			}
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			float yaw = (float)(Math.Atan2(f.x, f.z) * 180.0 / Math.PI);
			float pitch = (float)(-Math.Asin(Math.Max(-1, Math.Min(1, f.y))) * 180.0 / Math.PI);
			return Euler(new Vector3(pitch, yaw, 0));
		}

		internal static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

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
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Matrix4x4
	{
		// Only the 2D affine part that the GUI needs: x' = m00 x + m01 y + m03, y' = m10 x + m11 y + m13.
		public float m00, m01, m03, m10, m11, m13;

		public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1 }; } }

		public static Matrix4x4 Scale(Vector3 vector) { return new Matrix4x4 { m00 = vector.x, m11 = vector.y }; }

		internal static Matrix4x4 Translate(float x, float y) { return new Matrix4x4 { m00 = 1, m11 = 1, m03 = x, m13 = y }; }

		internal static Matrix4x4 Rotate(float degrees)
		{
			double r = degrees * Math.PI / 180.0;
			float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
			return new Matrix4x4 { m00 = c, m01 = -s, m10 = s, m11 = c };
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			return new Matrix4x4
			{
				m00 = a.m00 * b.m00 + a.m01 * b.m10, m01 = a.m00 * b.m01 + a.m01 * b.m11, m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m03,
				m10 = a.m10 * b.m00 + a.m11 * b.m10, m11 = a.m10 * b.m01 + a.m11 * b.m11, m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m13
			};
		}

		internal Vector2 MultiplyPoint(Vector2 p) { return new Vector2(m00 * p.x + m01 * p.y + m03, m10 * p.x + m11 * p.y + m13); }
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }

		internal bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public Color(float r, float g, float b) : this(r, g, b, 1) { }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }

		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a); }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Infinity = float.PositiveInfinity;

		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int value) { return Math.Abs(value); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
		public static float Acos(float f) { return (float)Math.Acos(f); }
		public static float Clamp01(float v) { return v < 0 ? 0 : v > 1 ? 1 : v; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		/// <summary>
		/// This stub does not clamp the result to between 0 and length, unlike Unity, so float
		/// rounding can leave the result equal to length.
		/// </summary>
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }

		public static float DeltaAngle(float current, float target)
		{
			float d = Repeat(target - current, 360f);
			return d > 180f ? d - 360f : d;
		}

		public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime)
		{
			target = current + DeltaAngle(current, target);
			return SmoothDamp(current, target, ref currentVelocity, smoothTime, Infinity, Time.deltaTime);
		}

		private static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
		{
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float x = omega * deltaTime;
			float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float originalTo = target;
			float maxChange = maxSpeed * smoothTime;
			change = Math.Max(-maxChange, Math.Min(maxChange, change));
			target = current - change;
			float temp = (currentVelocity + omega * change) * deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * exp;
			float output = target + (change + temp) * exp;
			if (originalTo - current > 0f == output > originalTo)
			{
				output = originalTo;
				currentVelocity = (output - originalTo) / deltaTime;
			}
			return output;
		}
	}

	public static class Random
	{
		/// <summary>
		/// This generator is seeded with 1, so every run and every Reset give the same sequence,
		/// unlike Unity, which seeds its generator differently at each start.
		/// </summary>
		private static System.Random random = new System.Random(1);

		internal static void Reset() { random = new System.Random(1); }

		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}
}
