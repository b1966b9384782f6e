// Plain stand-in for the Unity engine's value types and static helpers: not Unity, only the
// members that src/ and the example call. PlayerPrefs are kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector2 {

		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Moves current along the straight line to target by at most maxDistanceDelta.
		/// </summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta || distance == 0) {
				return target;
			}
			float step = maxDistanceDelta / distance;
			return new Vector3(current.x + dx * step, current.y + dy * step, current.z + dz * step);
		}

		public override string ToString() {
			// Whole numbers print with no decimals here, so the zero vector prints as "(0, 0, 0)",
			// unlike Unity, whose Vector3.ToString always shows a fixed count of decimals.
			return FormattableString.Invariant($"({x:0.#}, {y:0.#}, {z:0.#})");
		}
	}

	/// <summary>
	/// Holds a rotation as the Euler angles it was made from.
	/// </summary>
	public struct Quaternion {

		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color(float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public static Color green => new Color(0, 1, 0);
		public static Color yellow => new Color(1, 1, 0);
		public static Color red => new Color(1, 0, 0);
		public static Color magenta => new Color(1, 0, 1);
		public static Color black => new Color(0, 0, 0);
		public static Color white => new Color(1, 1, 1);
	}

	public static class Mathf {

		public static float Clamp(float value, float min, float max) {
			return Math.Min(Math.Max(value, min), max);
		}
	}

	public static class Random {

		static readonly System.Random random = new System.Random();

		/// <summary>
		/// min to max - 1.
		/// </summary>
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}

		public static float Range(float min, float max) {
			// NextDouble stays below 1, so max itself is never returned here, unlike Unity's float
			// Range, which can return max.
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Application {
		public static string loadedLevelName;
	}

	public static class PlayerPrefs {

		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static float GetFloat(string key) {
			return prefs.TryGetValue(key, out var value) && value is float f ? f : 0;
		}

		public static void SetFloat(string key, float value) {
			prefs[key] = value;
		}

		public static int GetInt(string key) {
			return prefs.TryGetValue(key, out var value) && value is int i ? i : 0;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value;
		}

		public static void DeleteAll() {
			prefs.Clear();
		}
	}
}
