// Stand-in for the Unity engine: value types, maths, input, time, screen, preferences, scenes,
// resources, raycasts and the 2D physics settings that the game's scripts use.
using System.Collections.Generic;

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

		public static Vector2 zero { get { return new Vector2 (0, 0); } }

		public float magnitude { get { return Mathf.Sqrt (x * x + y * y); } }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }

		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }

		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }

		public static Vector2 operator / (Vector2 a, float d) { return new Vector2 (a.x / d, a.y / d); }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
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

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public float magnitude { get { return Mathf.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return a + (b - a) * t;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }

		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals (object other) { return other is Vector3 && this == (Vector3)other; }

		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }
	}

	/// <summary>Kept as its Euler angles: only the z angle matters here.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		internal Quaternion (Vector3 euler)
		{
			eulerAngles = euler;
		}

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion (new Vector3 (x, y, z));
		}
	}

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

		public bool Contains (Vector3 p)
		{
			return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(System.Math.PI / 180);
		public const float Rad2Deg = (float)(180 / System.Math.PI);

		public static float Sqrt (float f) { return (float)System.Math.Sqrt (f); }

		public static float Sin (float f) { return (float)System.Math.Sin (f); }

		public static float Cos (float f) { return (float)System.Math.Cos (f); }

		public static float Atan2 (float y, float x) { return (float)System.Math.Atan2 (y, x); }

		public static float Clamp01 (float f) { return f < 0 ? 0 : (f > 1 ? 1 : f); }
	}

	/// <summary>Seeded at every launch, so runs repeat.</summary>
	public static class Random
	{
		internal static System.Random seed = new System.Random (1);

		public static int Range (int min, int max)
		{
			return max <= min ? min : seed.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			// NextDouble stays below 1, so max itself is never returned, e.g. Range(0, 1) gives
			// values in [0, 1); Unity's float Range can return max as well.
			return min + (float)seed.NextDouble () * (max - min);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode
	{
		None, Escape
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool held, down, up;
		internal static List<KeyCode> keys = new List<KeyCode> ();

		internal static void Clear ()
		{
			down = up = false;
			keys.Clear ();
		}

		/// <summary>
		/// Only button 0 is ever reported, so the right and middle buttons (1 and 2) always read
		/// false here, unlike Unity, which reports them too.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }

		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }

		public static bool GetMouseButton (int button) { return button == 0 && held; }

		public static bool GetKeyDown (KeyCode key) { return keys.Contains (key); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
		public static int sleepTimeout;
	}

	/// <summary>In memory, for one launch.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) { return GetInt (key, 0); }

		public static int GetInt (string key, int defaultValue)
		{
			object v;
			return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt (string key, int value) { values [key] = value; }

		public static string GetString (string key) { return GetString (key, ""); }

		public static string GetString (string key, string defaultValue)
		{
			object v;
			return values.TryGetValue (key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetString (string key, string value) { values [key] = value; }

		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application
	{
		public static int loadedLevel {
			get { return Engine.loadedIndex; }
		}

		public static void LoadLevel (string name) { Engine.RequestLoad (name); }

		public static void LoadLevel (int index) { Engine.RequestLoad (index, "" + index); }

		public static void Quit ()
		{
			Engine.Print ("quit");
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Print (message == null ? "Null" : message.ToString ()); }
	}

	public static class Resources
	{
		public static Object Load (string path) { return Engine.Load (path); }
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int (LayerMask mask) { return mask.value; }

		public static implicit operator LayerMask (int value)
		{
			LayerMask mask;
			mask.value = value;
			return mask;
		}

		public static int NameToLayer (string name)
		{
			int layer;
			return Engine.layers.TryGetValue (name, out layer) ? layer : -1;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			return Raycast (ray, out hit, maxDistance, ~(1 << 2));
		}

		/// <summary>The nearest active BoxCollider whose x/y box holds the ray, on a layer of the mask.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit ();
			bool found = false;
			foreach (GameObject go in Engine.ActiveObjects ()) {
				BoxCollider box = go.GetComponent<BoxCollider> ();
				if (!box || !box.enabled || (layerMask & (1 << go.layer)) == 0)
					continue;
				Vector3 c = go.transform.position + box.center, s = go.transform.localScale;
				float hw = System.Math.Abs (box.size.x * s.x) / 2, hh = System.Math.Abs (box.size.y * s.y) / 2;
				// The ray's direction is ignored and the box is never turned: the hit distance is
				// measured along z from the ray's origin to the box's centre rather than to its
				// near face, as in Unity. A box centred at z 10, reached from a ray starting at z
				// 0, gives distance 10 whatever its depth. Only BoxColliders are tested; Unity
				// tests every kind of 3D collider.
				float distance = c.z - ray.origin.z;
				if (System.Math.Abs (ray.origin.x - c.x) > hw || System.Math.Abs (ray.origin.y - c.y) > hh)
					continue;
				if (distance < 0 || distance > maxDistance || (found && distance >= hit.distance))
					continue;
				found = true;
				hit.transform = go.transform;
				hit.distance = distance;
			}
			return found;
		}
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2 (0, -9.81f);
		internal static List<KeyValuePair<Collider2D, Collider2D>> ignored = new List<KeyValuePair<Collider2D, Collider2D>> ();

		public static void IgnoreCollision (Collider2D a, Collider2D b)
		{
			ignored.Add (new KeyValuePair<Collider2D, Collider2D> (a, b));
		}

		internal static bool Ignored (Collider2D a, Collider2D b)
		{
			if (!a || !b)
				return false;
			foreach (KeyValuePair<Collider2D, Collider2D> pair in ignored)
				if ((pair.Key == a && pair.Value == b) || (pair.Key == b && pair.Value == a))
					return true;
			return false;
		}
	}
}
