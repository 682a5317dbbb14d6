// Stand-in for the Unity engine, written from the calls in src/: vectors, rotations and maths,
// handed on to System.Numerics where it does the work.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		// Unity gives a zero vector for one too short to scale.
		public Vector3 normalized { get { float m = ((N.Vector3)this).Length(); return m > 1e-5f ? this * (1 / m) : new Vector3(); } }

		public void Normalize () { this = normalized; }

		public static float Distance (Vector3 a, Vector3 b) { return N.Vector3.Distance(a, b); }

		// The angle between the two in degrees, from 0 to 180.
		public static float Angle (Vector3 from, Vector3 to)
		{
			float d = N.Vector3.Dot(from.normalized, to.normalized);
			return System.MathF.Acos(System.Math.Clamp(d, -1f, 1f)) * Quaternion.Deg;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static implicit operator N.Vector3 (Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		internal static Vector3 From (N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		internal const float Deg = 180 / Mathf.PI;

		Quaternion (N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		N.Quaternion q { get { return new N.Quaternion(x, y, z, w); } }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		// Degrees, turned about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z) { return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y / Deg, x / Deg, z / Deg)); }
		public static Quaternion Euler (Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		// The inverse of Euler, each angle from 0 to 360.
		public Vector3 eulerAngles
		{
			get
			{
				float ax = System.MathF.Asin(System.Math.Clamp(-2 * (y * z - w * x), -1f, 1f));
				float ay = System.MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float az = System.MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Wrap(ax * Deg), Wrap(ay * Deg), Wrap(az * Deg));
			}
		}

		static float Wrap (float degrees) { return (degrees % 360 + 360) % 360; }

		// Turns forward onto z and upwards, as near as it can, onto y.
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			N.Vector3 f = N.Vector3.Normalize(forward);
			N.Vector3 r = N.Vector3.Cross(upwards, f);
			// No upward direction across forward: the default facing.
			if (r.LengthSquared() < 1e-12f)
				return identity;
			r = N.Vector3.Normalize(r);
			N.Vector3 u = N.Vector3.Cross(f, r);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
				r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion RotateTowards (Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float angle = 2 * System.MathF.Acos(System.Math.Min(System.MathF.Abs(N.Quaternion.Dot(from.q, to.q)), 1f)) * Deg;
			return angle <= maxDegreesDelta ? to : new Quaternion(N.Quaternion.Slerp(from.q, to.q, maxDegreesDelta / angle));
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) { return Vector3.From(N.Vector3.Transform(point, rotation.q)); }
	}

	public static class Mathf
	{
		public const float PI = System.MathF.PI;

		public static float Round (float f) { return System.MathF.Round(f); }
		public static float Atan2 (float y, float x) { return System.MathF.Atan2(y, x); }
	}
}
