// Stand-in for the Unity engine: the components and assets the game's scripts use. No rendering,
// no physics solver: each part keeps its values, as shared/DESIGN.md says.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class PhysicsMaterial2D : Object
	{
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public float aspect {
			get { return (float)Screen.width / Screen.height; }
		}

		public static Camera main {
			get {
				foreach (GameObject go in Engine.ActiveObjects ())
					if (go.tag == "MainCamera") {
						Camera cam = go.GetComponent<Camera> ();
						if (cam && cam.enabled)
							return cam;
					}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
				c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width,
				((p.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, p.z - c.z);
		}

		public Ray ScreenPointToRay (Vector3 p)
		{
			Vector3 origin = ScreenToWorldPoint (new Vector3 (p.x, p.y, 0));
			return new Ray (origin, Vector3.forward);
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;

		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position;
			return new Rect (pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
		}
	}

	public enum TextAnchor
	{
		UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight
	}

	public enum TextAlignment
	{
		Left, Center, Right
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public TextAnchor anchor;
		public TextAlignment alignment;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Animator : Behaviour
	{
		internal string appearMessage;
		internal Dictionary<int, string> indexMessages = new Dictionary<int, string> ();

		public void SetInteger (string name, int value)
		{
			string message;
			if (name == "Index" && indexMessages.TryGetValue (value, out message))
				SendMessage (message);
		}

		internal override void OnWake ()
		{
			if (appearMessage != null)
				SendMessage (appearMessage);
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;

		public bool Play ()
		{
			isPlaying = true;
			return true;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying {
			// Always false in this stub, even straight after Play; in Unity it stays true while
			// the clip is sounding.
			get { return false; }
		}

		public void Play ()
		{
			Engine.Print ("sound " + (clip ? clip.name : ""));
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Engine.Print ("sound " + (clip ? clip.name : ""));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public PhysicsMaterial2D sharedMaterial;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
	}

	public class CircleCollider2D : Collider2D
	{
	}

	public enum ForceMode2D
	{
		Force, Impulse
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public float mass = 1;

		public void AddForce (Vector2 force)
		{
			AddForce (force, ForceMode2D.Force);
		}

		public void AddForce (Vector2 force, ForceMode2D mode)
		{
			// Force mode changes velocity at once, as one 0.02-second step's worth (force 10 on
			// mass 1 adds 0.2); Unity applies a force over the next physics step, using its fixed
			// timestep.
			velocity += mode == ForceMode2D.Impulse ? force / mass : force * 0.02f / mass;
		}
	}

	public class Collision2D
	{
		public readonly GameObject gameObject;

		public Collision2D (GameObject other)
		{
			gameObject = other;
		}

		public Transform transform {
			get { return gameObject.transform; }
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string name)
		{
			Engine.RequestLoad (name);
		}
	}
}
