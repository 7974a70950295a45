// Stand-in for Unity's value types and maths (Vector3, Quaternion, Color, LayerMask, Mathf,
// Random): not Unity, only the members that the game's scripts and the other stand-ins use.
using System;

namespace UnityEngine
{
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3 (1f, 1f, 1f); } }
		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }
		public static Vector3 left { get { return new Vector3 (-1f, 0f, 0f); } }

		/// <summary>
		/// Any index other than 0 or 1, negative ones included, gives z in this stub, unlike Unity,
		/// which throws an IndexOutOfRangeException.
		/// </summary>
		public float this [int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1f / m) : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public override string ToString () {
			return "(" + Runtime.Num (x) + ", " + Runtime.Num (y) + ", " + Runtime.Num (z) + ")";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0f) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}

		/// <summary>Degrees, applied as Unity does: z, then x, then y.</summary>
		public static Quaternion Euler (Vector3 euler) {
			Func<float, float> h = d => d * (float)Math.PI / 360f;
			Quaternion qx = new Quaternion ((float)Math.Sin (h (euler.x)), 0f, 0f, (float)Math.Cos (h (euler.x)));
			Quaternion qy = new Quaternion (0f, (float)Math.Sin (h (euler.y)), 0f, (float)Math.Cos (h (euler.y)));
			Quaternion qz = new Quaternion (0f, 0f, (float)Math.Sin (h (euler.z)), (float)Math.Cos (h (euler.z)));
			return qy * qx * qz;
		}

		public Vector3 eulerAngles {
			get {
				Func<double, float> deg = r => (float)((r * 180.0 / Math.PI + 360.0) % 360.0);
				return new Vector3 (deg (Math.Asin (Math.Max (-1.0, Math.Min (1.0, 2.0 * (w * x - y * z))))),
					deg (Math.Atan2 (2.0 * (w * y + x * z), 1.0 - 2.0 * (x * x + y * y))),
					deg (Math.Atan2 (2.0 * (w * z + x * y), 1.0 - 2.0 * (x * x + z * z))));
			}
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp (t, 0f, 1f);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) {
				b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			double angle = Math.Acos (Math.Min (1.0, dot)), sin = Math.Sin (angle);
			float wa = sin < 1e-6 ? 1f - t : (float)(Math.Sin ((1 - t) * angle) / sin);
			float wb = sin < 1e-6 ? t : (float)(Math.Sin (t * angle) / sin);
			return new Quaternion (wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color (0f, 0f, 0f, 1f); } }
		public static Color white { get { return new Color (1f, 1f, 1f, 1f); } }
		public static Color red { get { return new Color (1f, 0f, 0f, 1f); } }
		public static Color yellow { get { return new Color (1f, 0.92f, 0.016f, 1f); } }

		public override string ToString () {
			return "RGBA(" + Runtime.Num (r) + ", " + Runtime.Num (g) + ", " + Runtime.Num (b) + ", " + Runtime.Num (a) + ")";
		}
	}

	public struct LayerMask {
		public int value;

		public static implicit operator int (LayerMask mask) {
			return mask.value;
		}
	}

	public static class Mathf {
		public static float Abs (float f) {
			return Math.Abs (f);
		}

		public static float Round (float f) {
			return (float)Math.Round (f);
		}

		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		public static float MoveTowards (float current, float target, float maxDelta) {
			return Math.Abs (target - current) <= maxDelta ? target : current + Math.Sign (target - current) * maxDelta;
		}
	}

	public static class Random {
		static readonly System.Random rng = new System.Random ();

		public static float Range (float min, float max) {
			// NextDouble stays below 1, so this stub never returns max itself, unlike Unity, whose
			// float Range includes max.
			return min + (float)rng.NextDouble () * (max - min);
		}

		/// <summary>max is left out; with min above max the range runs downward.</summary>
		public static int Range (int min, int max) {
			return min == max ? min : min < max ? rng.Next (min, max) : rng.Next (max + 1, min + 1);
		}
	}
}
