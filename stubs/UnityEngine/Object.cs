// Stand-in for the Unity engine: objects, game objects, components and behaviours.
// Plain: only what the game's scripts call, behaving as shared/DESIGN.md says.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public static void Destroy (Object obj)
		{
			Engine.Destroy (obj, 0);
		}

		public static void Destroy (Object obj, float t)
		{
			Engine.Destroy (obj, t);
		}

		/// <summary>
		/// Unity only honours this for a root object or a component on one and warns otherwise, but
		/// this stub climbs from any child to its root and keeps that whole root.
		/// </summary>
		public static void DontDestroyOnLoad (Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			while (go.transform.parent)
				go = go.transform.parent.gameObject;
			go.kept = true;
		}

		public static Object Instantiate (Object original)
		{
			return Engine.Instantiate (original);
		}

		public static T Instantiate<T> (T original) where T : Object
		{
			return (T)Engine.Instantiate (original);
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in Engine.ActiveObjects ()) {
				Component c = go.GetComponent (type);
				if (c)
					return c;
			}
			return null;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return (T)FindObjectOfType (typeof(T));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool active = true;
		internal bool asset;
		internal bool kept;
		internal readonly List<Component> components = new List<Component> ();
		Transform ownTransform;

		public GameObject (string name)
		{
			this.name = name;
			ownTransform = new Transform ();
			ownTransform.owner = this;
			components.Add (ownTransform);
			Engine.Register (this);
		}

		internal GameObject (string name, bool unregistered)
		{
			this.name = name;
		}

		internal void SetTransform (Transform t)
		{
			ownTransform = t;
			t.owner = this;
			components.Add (t);
		}

		public Transform transform {
			get { return ownTransform; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get {
				if (!active || destroyed)
					return false;
				return !transform.parent || transform.parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (asset)
				return;
			if (!was && activeInHierarchy)
				Engine.Activate (this);
			if (was && !activeInHierarchy)
				Engine.StopCoroutinesUnder (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.owner = this;
			components.Add (c);
			if (!asset && activeInHierarchy)
				Engine.Wake (c);
			return c;
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					return c;
			return null;
		}

		public T GetComponent<T> ()
		{
			return (T)(object)GetComponent (typeof(T));
		}

		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour && Engine.Call (c, methodName))
					received = true;
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Only an exact match on the object's own name is found here; Unity also accepts a
		/// slash-separated path through the hierarchy, such as "Root/Child", which this stub never
		/// matches.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.ActiveObjects ())
				if (go.name == name)
					return go;
			return null;
		}

		public static GameObject FindWithTag (string tag)
		{
			foreach (GameObject go in Engine.ActiveObjects ())
				if (go.tag == tag)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject {
			get { return owner; }
		}

		public Transform transform {
			get { return owner.transform; }
		}

		public string tag {
			get { return owner.tag; }
			set { owner.tag = value; }
		}

		public override string name {
			get { return owner.name; }
			set { owner.name = value; }
		}

		public Component GetComponent (Type type)
		{
			return owner.GetComponent (type);
		}

		public T GetComponent<T> ()
		{
			return owner.GetComponent<T> ();
		}

		public void SendMessage (string methodName)
		{
			owner.SendMessage (methodName);
		}

		internal virtual void OnWake ()
		{
		}

		internal Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (value && owner != null && !owner.asset && owner.activeInHierarchy)
					Engine.Wake (this);
			}
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int readyFrame;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Engine.StartCoroutine (this, routine);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Invoke (this, methodName, time);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				// Only the world position survives the new parent: localEulerAngles is left as it
				// was, so the world z angle changes. Unity's parent setter keeps world rotation
				// and scale as well.
				position = world;
			}
		}

		internal void SetParentLocal (Transform value)
		{
			parentTransform = value;
			value.children.Add (this);
		}

		/// <summary>The parent's position plus the local position turned by the parent's z angle.</summary>
		public Vector3 position {
			// The parent's localScale is never applied, so a child at local x 1 under a parent
			// scaled by 2 still sits 1 unit away; Unity scales it to 2 and turns it by the
			// parent's full rotation.
			get { return parentTransform ? parentTransform.position + Turn (localPosition, parentTransform.eulerAngles.z) : localPosition; }
			set { localPosition = parentTransform ? Turn (value - parentTransform.position, -parentTransform.eulerAngles.z) : value; }
		}

		static Vector3 Turn (Vector3 v, float degrees)
		{
			float a = degrees * Mathf.Deg2Rad;
			return new Vector3 (v.x * Mathf.Cos (a) - v.y * Mathf.Sin (a), v.x * Mathf.Sin (a) + v.y * Mathf.Cos (a), v.z);
		}

		public Vector3 eulerAngles {
			get { return parentTransform ? parentTransform.eulerAngles + localEulerAngles : localEulerAngles; }
			set { localEulerAngles = parentTransform ? value - parentTransform.eulerAngles : value; }
		}

		public Quaternion rotation {
			get { return new Quaternion (eulerAngles); }
			set { eulerAngles = value.eulerAngles; }
		}

		public void Translate (Vector3 v)
		{
			position += Turn (v, eulerAngles.z);
		}

		public void Rotate (Vector3 v)
		{
			localEulerAngles += v;
		}

		public Transform FindChild (string name)
		{
			foreach (Transform child in children)
				if (child.name == name && !child.destroyed)
					return child;
			return null;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}
}
