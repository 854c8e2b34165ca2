// Stand-in for UnityEngine's value types (Unity is not rebuilt here): only the members the game
// scripts and the example host use.
using System;

namespace UnityEngine
{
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

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	/// <summary>A rotation, kept as the Euler angles it was made from (z, then x, then y, as in Unity).</summary>
	public struct Quaternion
	{
		internal Vector3 euler;

		public static Quaternion identity => new Quaternion();

		/// <summary>Turns v by this rotation: about z, then x, then y, angles in degrees.</summary>
		internal Vector3 Turn(Vector3 v)
		{
			double rx = euler.x * Math.PI / 180, ry = euler.y * Math.PI / 180, rz = euler.z * Math.PI / 180;
			double x1 = v.x * Math.Cos(rz) - v.y * Math.Sin(rz), y1 = v.x * Math.Sin(rz) + v.y * Math.Cos(rz), z1 = v.z;
			double y2 = y1 * Math.Cos(rx) - z1 * Math.Sin(rx), z2 = y1 * Math.Sin(rx) + z1 * Math.Cos(rx);
			return new Vector3((float)(x1 * Math.Cos(ry) + z2 * Math.Sin(ry)), (float)y2, (float)(-x1 * Math.Sin(ry) + z2 * Math.Cos(ry)));
		}

		/// <summary>Undoes Turn: back about y, then x, then z.</summary>
		internal Vector3 Unturn(Vector3 v)
		{
			double rx = euler.x * Math.PI / 180, ry = euler.y * Math.PI / 180, rz = euler.z * Math.PI / 180;
			double x1 = v.x * Math.Cos(ry) - v.z * Math.Sin(ry), z1 = v.x * Math.Sin(ry) + v.z * Math.Cos(ry);
			double y2 = v.y * Math.Cos(rx) + z1 * Math.Sin(rx), z2 = -v.y * Math.Sin(rx) + z1 * Math.Cos(rx);
			return new Vector3((float)(x1 * Math.Cos(rz) + y2 * Math.Sin(rz)), (float)(-x1 * Math.Sin(rz) + y2 * Math.Cos(rz)), (float)z2);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Resolution
	{
		public int width;
		public int height;
	}

	public enum KeyCode
	{
		R,
		X,
		Z
	}

	/// <summary>Yielded by a coroutine: it resumes once Time.time has moved on by seconds.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
