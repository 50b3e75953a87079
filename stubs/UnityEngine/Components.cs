// Stand-in for the Unity engine's built-in components (Camera, Animator, Animation, AudioSource,
// Rigidbody with Physics and Collision, NavMeshAgent): a plain replacement, not the engine. No
// rendering and no sound; bodies are spheres that move by their velocity; agents walk straight.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in Engine.objects)
				{
					Camera c = o.tag == "MainCamera" && o.activeInHierarchy ? o.GetComponent<Camera>() : null;
					if (c != null && c.enabled)
					{
						return c;
					}
				}
				return null;
			}
		}

		// Pixels per unit of depth, for a plain perspective projection over the screen.
		float Focal => Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);

		/// <summary>
		/// This stub ignores rect and always projects onto the whole screen with perspective,
		/// unlike Unity, which uses the camera's viewport rect.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(Screen.width / 2f + p.x / p.z * Focal, Screen.height / 2f + p.y / p.z * Focal, p.z);
		}

		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 d = new Vector3((position.x - 0.5f) * Screen.width / Focal, (position.y - 0.5f) * Screen.height / Focal, 1f);
			return new Ray(transform.position, transform.rotation * d);
		}
	}

	public sealed class Animator : Behaviour
	{
		readonly Dictionary<string, bool> values = new Dictionary<string, bool>();

		public IReadOnlyDictionary<string, bool> bools => values;
		public void SetBool(string name, bool value) { values[name] = value; }
		public bool GetBool(string name) => values.TryGetValue(name, out bool v) && v;
	}

	public sealed class Animation : Behaviour
	{
		public string playing { get; private set; }

		/// <summary>
		/// This stub only records the name and ignores fadeLength, unlike Unity, which blends into
		/// the clip over that time.
		/// </summary>
		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public bool mute;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// Here isPlaying stays true once Play is called and no sound plays, unlike Unity, where it
		/// turns false when the clip ends.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
		}
	}

	public sealed class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	// A body is a sphere of the given radius.
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float radius = 0.5f;
		public bool isKinematic;
		public bool useGravity = true;
		internal Vector3? last;

		public void AddForce(Vector3 force)
		{
			velocity += force / mass * Time.fixedDeltaTime;
		}

		public void AddTorque(Vector3 torque)
		{
			angularVelocity += torque / mass * Time.fixedDeltaTime;
		}
	}

	public static class Physics
	{
		internal static readonly HashSet<(Rigidbody, Rigidbody)> touching = new HashSet<(Rigidbody, Rigidbody)>();

		/// <summary>
		/// In this stub only rigidbodies, as spheres, are hit and only hitInfo.point is filled,
		/// unlike Unity, which tests colliders and fills the whole hit.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			float nearest = float.MaxValue;
			foreach (Rigidbody b in Engine.Running().OfType<Rigidbody>())
			{
				Vector3 toCentre = b.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction);
				float offSquared = Vector3.Dot(toCentre, toCentre) - along * along;
				float inside = b.radius * b.radius - offSquared;
				float t = inside < 0 ? -1 : along - (float)Math.Sqrt(inside);
				if (t >= 0 && t <= maxDistance && t < nearest)
				{
					nearest = t;
					hitInfo.point = ray.origin + ray.direction * t;
				}
			}
			return nearest < float.MaxValue;
		}

		// Moves each free body by its velocity and calls OnCollisionEnter on both objects of each
		// pair of spheres that has come to touch since the last step, along the way they moved.
		internal static void Step(float deltaTime)
		{
			List<Rigidbody> bodies = Engine.Running().OfType<Rigidbody>().ToList();
			foreach (Rigidbody b in bodies)
			{
				b.last = b.last ?? b.transform.position;
				if (!b.isKinematic)
				{
					if (b.useGravity)
					{
						b.velocity += new Vector3(0, -9.81f, 0) * deltaTime;
					}
					b.transform.position += b.velocity * deltaTime;
					float spin = b.angularVelocity.magnitude * deltaTime * 57.29578f;
					b.transform.rotation = Quaternion.AngleAxis(spin, b.angularVelocity) * b.transform.rotation;
				}
			}
			touching.RemoveWhere(pair => pair.Item1.destroyed || pair.Item2.destroyed);
			for (int i = 0; i < bodies.Count; i++)
			{
				for (int j = i + 1; j < bodies.Count; j++)
				{
					Rigidbody a = bodies[i], b = bodies[j];
					Vector3 from = a.last.Value - b.last.Value, to = a.transform.position - b.transform.position;
					Vector3 way = to - from;
					float t = way.magnitude < 1e-6f ? 0 : Mathf.Clamp01(-Vector3.Dot(from, way) / Vector3.Dot(way, way));
					bool touch = (from + way * t).magnitude <= a.radius + b.radius;
					if (!touch)
					{
						touching.Remove((a, b));
					}
					else if (touching.Add((a, b)))
					{
						Enter(a.gameObject, b.gameObject);
						Enter(b.gameObject, a.gameObject);
					}
				}
			}
			foreach (Rigidbody b in bodies)
			{
				b.last = b.transform.position;
			}
		}

		static void Enter(GameObject self, GameObject other)
		{
			foreach (Component c in self.components.ToList())
			{
				Engine.Call(c, "OnCollisionEnter", new Collision { gameObject = other });
			}
		}
	}
}

namespace UnityEngine.AI
{
	// Walks its object straight toward the destination at its speed.
	public sealed class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 destination { get; private set; }
		bool hasPath;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			hasPath = true;
			return true;
		}

		internal override void Simulate(float deltaTime)
		{
			if (hasPath)
			{
				transform.position = Vector3.MoveTowards(transform.position, destination, speed * deltaTime);
			}
		}
	}
}
