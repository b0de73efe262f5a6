// Stand-in for the Unity engine (UnityEngine): physics, animation, audio, camera, input and canvas
// parts. Plain stored state: no simulation, no sound, nothing drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool freezeRotation;

		public void AddForce (Vector3 force)
		{
			velocity = velocity + force * Time.deltaTime;
		}
	}

	public class Collider : Behaviour
	{
	}

	public class CapsuleCollider : Collider
	{
	}

	public class MeshCollider : Collider
	{
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 torque;
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		internal Collision (GameObject other)
		{
			gameObject = other;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		// The nearest active object with an enabled collider within 1 unit of the ray.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			float length = direction.magnitude, nearest = float.MaxValue;
			if (length == 0)
				return false;
			Vector3 d = direction * (1 / length);
			foreach (GameObject go in Engine.objects) {
				Collider c = go.GetComponent<Collider> ();
				if (!c || !c.enabled || !go.activeInHierarchy)
					continue;
				Vector3 p = go.transform.position - origin;
				float t = p.x * d.x + p.y * d.y + p.z * d.z;
				if (t >= 0 && t <= maxDistance && t < nearest && (p - d * t).magnitude <= 1) {
					nearest = t;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider;
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		internal string playing;

		public bool Play (string animation)
		{
			playing = animation;
			return true;
		}

		public void Stop (string name)
		{
			if (playing == name)
				playing = null;
		}

		public AnimationState this [string name] {
			get {
				AnimationState s;
				if (!states.TryGetValue (name, out s))
					states [name] = s = new AnimationState ();
				return s;
			}
		}
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		internal AudioClip (string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	// Plays until Stop, or, unless it loops, until its clip's length has passed in real time.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop;
		int started = -1;

		public bool isPlaying {
			get { return started >= 0 && (loop || (Engine.frame - started) * Engine.frame_time < clip.length); }
		}

		public void Play ()
		{
			started = Engine.frame;
		}

		public void Stop ()
		{
			started = -1;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Canvas : Behaviour
	{
	}

	public static class Screen
	{
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public enum KeyCode
	{
		F
	}

	public enum TouchPhase
	{
		Moved, Stationary
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	// Set by the host for one frame.
	public static class Input
	{
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static List<Touch> touches = new List<Touch> ();

		public static int touchCount { get { return touches.Count; } }

		public static float GetAxis (string axisName)
		{
			float v;
			return axes.TryGetValue (axisName, out v) ? v : 0;
		}

		public static bool GetKey (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		internal static void clear ()
		{
			axes.Clear ();
			keys.Clear ();
			touches.Clear ();
		}
	}

	// Only set while OnGUI runs, as in Unity; null elsewhere.
	public class Event
	{
		public static Event current { get; internal set; }
		public Vector2 mousePosition;
	}
}
