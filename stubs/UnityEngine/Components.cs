// Stand-in for the Unity engine: physics bodies and colliders (state only; the host delivers
// triggers and collisions), sound, animation and drawing components that keep state, no output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public float mass = 1f;
		public bool isKinematic;
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			// Changes velocity at once by force / mass, or by force itself for Acceleration and
			// VelocityChange, with no time step. Unity scales Force and Acceleration by the
			// physics step.
			velocity += mode == ForceMode.Acceleration || mode == ForceMode.VelocityChange ? force : force / mass;
		}
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal virtual void WorldBox(out Vector3 centre, out Vector3 half)
		{
			centre = transform.position;
			half = transform.lossyScale * 0.5f;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override void WorldBox(out Vector3 centre, out Vector3 half)
		{
			centre = transform.TransformPoint(center);
			half = Vector3.Scale(transform.lossyScale, size) * 0.5f;
		}
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float rpm;
	}

	public class CharacterController : Collider
	{
		public Vector3 velocity { get; private set; }
		/// <summary>
		/// Moves by the whole motion, through any collider, and always returns None. Unity stops
		/// and slides against colliders and reports the sides it touched.
		/// </summary>
		public CollisionFlags Move(Vector3 motion)
		{
			transform.position += motion;
			velocity = Time.deltaTime > 0f ? motion / Time.deltaTime : Vector3.zero;
			return CollisionFlags.None;
		}
	}

	public enum CollisionFlags { None }

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
	}

	public struct Ray
	{
		public Vector3 origin;
		Vector3 dir;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
		public Vector3 direction { get { return dir; } }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		/// <summary>
		/// An empty body here; Unity stops the two colliders from colliding.
		/// </summary>
		public static void IgnoreCollision(Collider a, Collider b) { }
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(origin, direction, out hit, float.PositiveInfinity); }

		// The ray against each active collider's box, taken in the box's own axes.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (GameObject go in EngineHost.Live())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					if (!(c is Collider col) || !col.enabled || c.destroyed) continue;
					col.WorldBox(out Vector3 centre, out Vector3 half);
					Quaternion inv = Quaternion.Inverse(col.transform.rotation);
					Vector3 o = inv * (origin - centre), d = inv * dir;
					if (Mathf.Abs(o.x) <= half.x && Mathf.Abs(o.y) <= half.y && Mathf.Abs(o.z) <= half.z) continue;
					float tNear = float.NegativeInfinity, tFar = float.PositiveInfinity;
					int axis = 0;
					bool miss = false;
					for (int i = 0; i < 3 && !miss; i++)
					{
						if (Mathf.Abs(d[i]) < 1e-8f) { miss = Mathf.Abs(o[i]) > half[i]; continue; }
						float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
						if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
						if (t1 > tNear) { tNear = t1; axis = i; }
						tFar = Mathf.Min(tFar, t2);
						miss = tNear > tFar;
					}
					if (miss || tNear < 0f || tNear > best) continue;
					Vector3 n = Vector3.zero;
					n[axis] = -Mathf.Sign(d[axis]);
					best = tNear;
					found = true;
					hit = new RaycastHit { point = origin + dir * tNear, normal = col.transform.rotation * n, distance = tNear, collider = col };
				}
			}
			return found;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		internal float startAt = -1f;
		/// <summary>
		/// Stays true from the play time until Stop, whatever the clip or its length. Unity's turns
		/// false when a non-looping clip ends.
		/// </summary>
		public bool isPlaying { get { return startAt >= 0f && Time.time >= startAt; } }
		public void Play() { startAt = Time.time; }
		public void Play(ulong delay) { startAt = Time.time + delay / 44100f; }
		public void Stop() { startAt = -1f; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	public enum WrapMode { Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationState
	{
		public string name;
		public float length = 1f;
		public float speed = 1f;
		public float time;
		public bool enabled;
		public WrapMode wrapMode;
		public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;

		public AnimationState this[string name]
		{
			get
			{
				// An unknown name gets a new state of length 1 here; Unity returns null for a name
				// with no clip.
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name, wrapMode = wrapMode };
				return s;
			}
		}
		public bool IsPlaying(string name) { return states.TryGetValue(name, out AnimationState s) && s.enabled; }
		public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
		public bool Play(string name, PlayMode mode)
		{
			Stop();
			AnimationState s = this[name];
			if (s.wrapMode == WrapMode.Default) s.wrapMode = wrapMode;
			s.time = 0f;
			s.enabled = true;
			// Always returns true, even with no clip; Unity returns false when the animation
			// cannot be played.
			return true;
		}
		/// <summary>
		/// Starts the state at once with no fade, unlike Unity, which blends over fadeLength.
		/// </summary>
		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name, mode); }
		public void Stop() { foreach (var s in states.Values) { s.enabled = false; s.time = 0f; } }
		public void Stop(string name) { if (states.TryGetValue(name, out AnimationState s)) { s.enabled = false; s.time = 0f; } }

		internal void Advance(float dt)
		{
			foreach (var s in states.Values)
			{
				if (!s.enabled) continue;
				s.time += dt * s.speed;
				WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if (s.time < s.length || mode == WrapMode.ClampForever) continue;
				if (mode == WrapMode.Loop || mode == WrapMode.PingPong) s.time -= s.length * Mathf.Floor(s.time / s.length);
				else { s.time = 0f; s.enabled = false; }
			}
		}
	}

	public class Animator : Behaviour
	{
		public string playedState;
		public void Play(string stateName) { playedState = stateName; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Sprite : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Material() { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}
	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}
		// A perspective ray through the screen point, from the camera's position.
		public Ray ScreenPointToRay(Vector3 pos)
		{
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float aspect = (float)Screen.width / Screen.height;
			float x = (pos.x / Screen.width * 2f - 1f) * t * aspect, y = (pos.y / Screen.height * 2f - 1f) * t;
			// The ray starts at the camera's position; Unity's starts on the near clip plane.
			return new Ray(transform.position, transform.TransformDirection(new Vector3(x, y, 1f)));
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}
	public class EllipsoidParticleEmitter : ParticleEmitter { }

	public class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static readonly List<KeyValuePair<Rect, Texture>> drawn = new List<KeyValuePair<Rect, Texture>>();
		/// <summary>
		/// Only records the rect and texture, without applying GUI.matrix, and draws nothing.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { drawn.Add(new KeyValuePair<Rect, Texture>(position, image)); }
		public static IList<KeyValuePair<Rect, Texture>> Drawn { get { return drawn; } }
	}

	public class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			Matrix4x4 m = Matrix4x4.TRS(pivotPoint, Quaternion.Euler(0f, 0f, angle), Vector3.one) * Matrix4x4.TRS(-(Vector3)pivotPoint, Quaternion.identity, Vector3.one);
			GUI.matrix = m * GUI.matrix;
		}
	}
}
