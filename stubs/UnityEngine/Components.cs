// Plain stand-in for the engine: components that keep state only; nothing is drawn, played or
// simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float angularVelocity;

		// Unit mass and inertia: a force acts over one physics step.
		public void AddTorque(float torque) => angularVelocity += torque * Time.fixedDeltaTime;
		public void AddRelativeForce(Vector2 force) => velocity += force * Time.fixedDeltaTime;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class CircleCollider2D : Collider2D { }

	public class BoxCollider2D : Collider2D { }

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Behaviour
	{
		Material own;
		public int sortingOrder;
		public Material material => own ??= new Material();
		internal override void Copied() => own = null;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public bool flipX;
	}

	public class TrailRenderer : Renderer { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		HashSet<string> triggers = new HashSet<string>();

		/// <summary>Animation events, set by the scene: a trigger's clip sends this message to the GameObject next frame.</summary>
		public readonly Dictionary<string, string> events = new Dictionary<string, string>();

		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) ? value : triggers.Contains(name);

		public void SetTrigger(string name)
		{
			triggers.Add(name);
			if (events.TryGetValue(name, out string message))
			{
				Host.clipEvents.Add((gameObject, message));
			}
		}

		public void ResetTrigger(string name) => triggers.Remove(name);

		internal override void Copied()
		{
			bools = new Dictionary<string, bool>(bools);
			triggers = new HashSet<string>(triggers);
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isEmitting => isPlaying && enableEmission;
		public bool enableEmission { get; set; } = true;

		public void Play(bool withChildren = true) => Each(withChildren, p => p.isPlaying = true);
		public void Stop(bool withChildren = true) => Each(withChildren, p => p.isPlaying = false);

		void Each(bool withChildren, Action<ParticleSystem> act)
		{
			IEnumerable<GameObject> objects = withChildren ? transform.Hierarchy() : new[] { gameObject };
			foreach (ParticleSystem p in objects.SelectMany(g => g.components.OfType<ParticleSystem>()))
			{
				act(p);
			}
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float aspect => (float)Screen.width / Screen.height;

		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		/// <summary>
		/// Always maps as an orthographic camera; a Unity camera maps by its projection, which is
		/// perspective unless set orthographic.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
				centre.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize, centre.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 centre = transform.position;
			return new Vector3(((position.x - centre.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width,
				((position.y - centre.y) / (2 * orthographicSize) + 0.5f) * Screen.height, 0);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Behaviour { }

	public class InputField : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		public class SliderEvent
		{
			readonly List<Action<float>> listeners = new List<Action<float>>();
			public void AddListener(Action<float> call) => listeners.Add(call);
			internal void Invoke(float value) => listeners.ToList().ForEach(l => l(value));
		}

		float current;
		public SliderEvent onValueChanged = new SliderEvent();

		public float value
		{
			get => current;
			set
			{
				// No clamping: Unity's Slider keeps value within minValue and maxValue (0 to 1 by
				// default), so setting 5 stores 5 here.
				if (value != current)
				{
					current = value;
					onValueChanged.Invoke(value);
				}
			}
		}
	}
}
