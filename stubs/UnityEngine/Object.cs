// Stand-in for the Unity engine (UnityEngine): scene objects and their components. Plain behaviour,
// no rendering; the frame loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object is false and compares equal to null.
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object o)
		{
			return ReferenceEquals (this, o);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		public static void Destroy (Object obj, float t)
		{
			Engine.destroy_later (obj, t);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.instantiate (original, position, rotation);
		}

		/// <summary>
		/// Only a GameObject is accepted here, so a Component throws InvalidCastException; Unity
		/// takes a component too and keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).keep = true;
		}

		internal Object copy ()
		{
			return (Object)MemberwiseClone ();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, keep;
		internal List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			foreach (MonoBehaviour b in behaviours ()) {
				if (value)
					Engine.awake (b);
				else
					b.stop_all ();
			}
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour)
				Engine.awake ((MonoBehaviour)(object)c);
			return c;
		}

		/// <summary>
		/// Inactive objects are searched too here, unlike Unity, whose GetComponentInChildren
		/// (Type) finds only components on active GameObjects.
		/// </summary>
		public Component GetComponentInChildren (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			foreach (Transform child in transform.children) {
				Component found = child.gameObject.GetComponentInChildren (type);
				if (found)
					return found;
			}
			return null;
		}

		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					received |= Engine.call ((MonoBehaviour)c, methodName);
			if (!received)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject FindWithTag (string tag)
		{
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		// This object's MonoBehaviours and those of its children.
		internal List<MonoBehaviour> behaviours ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (Component c in components)
				if (c is MonoBehaviour)
					list.Add ((MonoBehaviour)c);
			foreach (Transform child in transform.children)
				list.AddRange (child.gameObject.behaviours ());
			return list;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponentInChildren (Type type)
		{
			return gameObject.GetComponentInChildren (type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Engine.Routine> routines = new List<Engine.Routine> ();

		public void StartCoroutine (string methodName)
		{
			Engine.Routine r = new Engine.Routine ();
			r.name = methodName;
			r.owner = this;
			r.enumerator = Engine.invoke (this, methodName) as IEnumerator;
			if (r.enumerator == null)
				return;
			routines.Add (r);
			Engine.advance (r);
		}

		// The coroutines of that name end at their next yield.
		public void StopCoroutine (string methodName)
		{
			foreach (Engine.Routine r in routines)
				if (r.name == methodName)
					r.stopped = true;
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		internal void stop_all ()
		{
			foreach (Engine.Routine r in routines)
				r.stopped = true;
			routines.Clear ();
		}
	}

	public class Transform : Component
	{
		internal Vector3 local_position;
		internal Quaternion local_rotation = Quaternion.identity;
		internal Transform parent_;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parent_ == null ? local_position : parent_.position + parent_.rotation * local_position; }
			set { local_position = parent_ == null ? value : Quaternion.Inverse (parent_.rotation) * (value - parent_.position); }
		}

		public Quaternion rotation {
			get { return parent_ == null ? local_rotation : parent_.rotation * local_rotation; }
			set { local_rotation = parent_ == null ? value : Quaternion.Inverse (parent_.rotation) * value; }
		}

		public Vector3 localEulerAngles {
			get { return local_rotation.eulerAngles; }
			set { local_rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		// Setting the parent keeps the world position and rotation, as in Unity.
		public Transform parent {
			get { return parent_; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parent_ != null)
					parent_.children.Remove (this);
				parent_ = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 right { get { return rotation * new Vector3 (1, 0, 0); } }

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			local_rotation = local_rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			if (d.x == 0 && d.y == 0 && d.z == 0)
				return;
			float yaw = (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI);
			float pitch = (float)(-Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI);
			rotation = Quaternion.Euler (pitch, yaw, 0);
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}

		public void DetachChildren ()
		{
			foreach (Transform child in children.ToArray ())
				child.parent = null;
		}
	}
}
