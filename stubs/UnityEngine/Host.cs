// Plain stand-in for the engine: the host's calls, which do what the engine's player and its
// physics would. It renders nothing, plays no sound and simulates no bodies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public float due, rate;
		}

		static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
		static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static readonly List<(GameObject target, string message)> clipEvents = new List<(GameObject, string)>();
		internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pressedKeys = new HashSet<KeyCode>();
		static bool building, pressPending;
		static GameObject pressTarget, upTarget;
		static float physicsTime;
		static int pendingScene = -1;
		internal static int activeScene = -1;
		internal static bool mouse, mouseDown;

		/// <summary>What GUI.Label drew last.</summary>
		public static string Label { get; internal set; }

		internal static string SceneName(int index) => index >= 0 && index < scenes.Count ? scenes[index].name : "";
		internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

		// Scenes

		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		public static void LoadScene(int index)
		{
			foreach (GameObject g in all.Where(g => !g.transform.root.gameObject.kept).ToList())
			{
				Remove(g);
			}
			contacts.RemoveAll(c => c.a.removed || c.b.removed);
			routines.RemoveAll(r => r.owner.removed);
			activeScene = index;
			building = true;
			scenes[index].build();
			building = false;
			foreach (GameObject g in all.ToList())
			{
				WakeAll(g);
			}
		}

		internal static void RequestLoad(int index) => pendingScene = index;

		internal static AsyncOperation LoadAsync(int index)
		{
			AsyncOperation op = new AsyncOperation { scene = index };
			loading.Add(op);
			return op;
		}

		/// <summary>A GameObject outside every scene, for Instantiate to copy.</summary>
		public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

		/// <summary>Any object of the scene by name, inactive ones too.</summary>
		public static GameObject Find(string name) => all.FirstOrDefault(g => !g.removed && !g.IsPrefab && g.name == name);

		// Frames

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				Frame();
			}
		}

		static void Frame()
		{
			// Every frame lasts exactly 1/60 s of unscaled time, where Unity measures the real
			// frame.
			Time.unscaledDeltaTime = 1f / 60f;
			Time.deltaTime = Time.unscaledDeltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<(MonoBehaviour owner, IEnumerator routine)> running = routines.ToList();
			List<(GameObject target, string message)> played = clipEvents.ToList();
			clipEvents.Clear();
			played.ForEach(e => Send(e.target, e.message, null));
			keysDown.UnionWith(pressedKeys);
			pressedKeys.Clear();
			if (upTarget != null)
			{
				Send(upTarget, "OnMouseUp", null);
				upTarget = null;
			}
			mouseDown = pressPending;
			pressPending = false;
			if (mouseDown && pressTarget != null)
			{
				Send(pressTarget, "OnMouseDown", null);
				Send(pressTarget, "OnMouseOver", null);
			}
			RunStarts();
			physicsTime += Time.deltaTime;
			while (Time.timeScale > 0 && Time.fixedDeltaTime > 0 && physicsTime >= Time.fixedDeltaTime)
			{
				physicsTime -= Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				contacts.RemoveAll(c => c.a.removed || c.b.removed);
				// A pair that IgnoreCollision covers stops touching.
				foreach ((GameObject a, GameObject b) in contacts.Where(c => !Ignored(c.a, c.b)).ToList())
				{
					Contact(a, b, "Stay");
				}
			}
			RunStarts();
			Broadcast("Update");
			RunInvokes();
			// Each routine advances once a frame whatever it yielded, so a wait object lasts one
			// frame here, where Unity waits it out.
			foreach ((MonoBehaviour owner, IEnumerator routine) r in running)
			{
				if (r.owner.removed || !r.routine.MoveNext())
				{
					routines.Remove(r);
				}
			}
			Broadcast("LateUpdate");
			Broadcast("OnGUI");
			EndOfFrame();
			keysDown.Clear();
			mouseDown = false;
		}

		static void EndOfFrame()
		{
			while (doomed.Count > 0)
			{
				Object o = doomed[0];
				doomed.RemoveAt(0);
				if (o is GameObject g)
				{
					Remove(g);
				}
				else if (o is Component c && !c.removed)
				{
					if (c is MonoBehaviour b && b.awoken)
					{
						Call(b, "OnDestroy", null);
					}
					c.removed = true;
					c.gameObject.components.Remove(c);
				}
			}
			foreach (AsyncOperation op in loading.ToList())
			{
				if (op.allowSceneActivation && op.progress >= 0.9f)
				{
					loading.Remove(op);
					op.isDone = true;
					pendingScene = op.scene;
				}
				// Progress climbs 0.3 a frame up to 0.9, where Unity reports real loading. An op
				// made during a frame is therefore activated at the fourth end of frame at the
				// earliest: 0.3, 0.6, 0.9, then load.
				op.progress = Math.Min(0.9f, op.progress + 0.3f);
			}
			if (pendingScene >= 0)
			{
				int index = pendingScene;
				pendingScene = -1;
				LoadScene(index);
			}
		}

		static void RunStarts()
		{
			foreach (Behaviour b in Live().SelectMany(g => g.components.OfType<Behaviour>()).ToList())
			{
				if (b.awoken && b.on && !b.started && !b.dying && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
		}

		static void RunInvokes()
		{
			// A destroyed behaviour's invokes go with it.
			invokes.RemoveAll(i => i.owner.removed);
			foreach (Pending p in invokes.ToList())
			{
				if (invokes.Contains(p) && Time.time >= p.due)
				{
					if (p.rate < 0)
					{
						invokes.Remove(p);
					}
					p.due += p.rate;
					Call(p.owner, p.method, null);
				}
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) =>
			invokes.Add(new Pending { owner = owner, method = method, due = Time.time + time, rate = rate });

		internal static void CancelInvoke(MonoBehaviour owner, string method) =>
			invokes.RemoveAll(p => p.owner == owner && p.method == method);

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				routines.Add((owner, routine));
			}
			return new Coroutine();
		}

		// Objects

		internal static void Register(GameObject g) => all.Add(g);

		internal static IEnumerable<GameObject> Live() =>
			all.Where(g => !g.removed && g.activeInHierarchy && !g.IsPrefab).OrderBy(g => !g.transform.root.gameObject.kept).ToList();

		internal static IEnumerable<Behaviour> Behaviours(GameObject g) =>
			g.transform.Hierarchy().SelectMany(o => o.components.OfType<Behaviour>()).ToList();

		static void WakeAll(GameObject root)
		{
			if (building || root.removed || root.IsPrefab)
			{
				return;
			}
			foreach (Behaviour b in Behaviours(root).Where(b => !b.awoken && b.gameObject.activeInHierarchy))
			{
				b.awoken = true;
				Call(b, "Awake", null);
				if (b.on && !b.dying)
				{
					Call(b, "OnEnable", null);
				}
			}
		}

		internal static void Added(Component c)
		{
			if (c is Behaviour && c.gameObject.activeInHierarchy)
			{
				WakeAll(c.gameObject);
			}
		}

		internal static void Activated(GameObject g, List<Behaviour> before)
		{
			if (building || g.IsPrefab)
			{
				return;
			}
			foreach (Behaviour b in Behaviours(g).Where(b => b.awoken && b.on))
			{
				bool now = b.gameObject.activeInHierarchy;
				if (now != before.Contains(b))
				{
					Call(b, now ? "OnEnable" : "OnDisable", null);
				}
			}
			WakeAll(g);
		}

		internal static void Toggled(Behaviour b)
		{
			if (b.awoken && !building && b.gameObject.activeInHierarchy)
			{
				Call(b, b.on ? "OnEnable" : "OnDisable", null);
			}
		}

		/// <summary>
		/// Copies every declared field, private and unserialized ones too, and shares any reference
		/// that is not an engine object or an array of them. Unity's Instantiate copies serialized
		/// fields only and gives the clone its own serialized lists.
		/// </summary>
		internal static GameObject Copy(GameObject source, Vector3? position, Transform parent, bool parented)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyNode(source, map);
			foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
			{
				for (Type t = pair.Key.GetType(); t != typeof(Behaviour) && t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						f.SetValue(pair.Value, Counterpart(f.GetValue(pair.Key), map));
					}
				}
				if (pair.Key is Behaviour b)
				{
					((Behaviour)pair.Value).on = b.on;
				}
				((Component)pair.Value).Copied();
			}
			root.name = source.name + "(Clone)";
			if (parented)
			{
				root.transform.SetParent(parent, false);
			}
			if (position.HasValue)
			{
				root.transform.position = position.Value;
			}
			WakeAll(root);
			return root;
		}

		static GameObject CopyNode(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, self = source.self };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component k = (Component)Activator.CreateInstance(c.GetType());
				k.owner = copy;
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in source.transform.children)
			{
				CopyNode(child.gameObject, map).transform.SetParent(copy.transform, false);
			}
			return copy;
		}

		static object Counterpart(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object mapped))
			{
				return mapped;
			}
			if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					copy.SetValue(Counterpart(copy.GetValue(i), map), i);
				}
				return copy;
			}
			return value;
		}

		internal static void Destroy(Object o)
		{
			if (Object.Dead(o))
			{
				return;
			}
			IEnumerable<Behaviour> stopped = o is GameObject g ? Behaviours(g) : new[] { o as Behaviour };
			foreach (Behaviour b in stopped.Where(b => b != null))
			{
				b.dying = true;
			}
			doomed.Add(o);
		}

		/// <summary>
		/// Sends OnDestroy only, where Unity first sends OnDisable to the enabled behaviours of an
		/// active object.
		/// </summary>
		static void Remove(GameObject root)
		{
			if (root.removed)
			{
				return;
			}
			List<GameObject> hierarchy = root.transform.Hierarchy().ToList();
			foreach (MonoBehaviour b in hierarchy.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.awoken).ToList())
			{
				Call(b, "OnDestroy", null);
			}
			foreach (GameObject g in hierarchy)
			{
				g.removed = true;
				g.components.ForEach(c => c.removed = true);
				all.Remove(g);
			}
			root.transform.SetParent(null, false);
		}

		// Messages

		static MethodInfo Message(Type type, string name)
		{
			if (!messages.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				}
				messages[(type, name)] = method;
			}
			return method;
		}

		static void Call(Behaviour b, string name, object arg)
		{
			if (!(b is MonoBehaviour))
			{
				return;
			}
			MethodInfo method = Message(b.GetType(), name);
			try
			{
				method?.Invoke(b, method.GetParameters().Length == 1 ? new[] { arg } : null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		static void Broadcast(string name)
		{
			foreach (GameObject g in Live())
			{
				Send(g, name, null, true);
			}
		}

		// Frame messages go to started, enabled behaviours; contacts and clicks to any awoken one.
		static void Send(GameObject g, string name, object arg, bool frame = false)
		{
			foreach (Behaviour b in g.components.OfType<Behaviour>().ToList())
			{
				if ((frame ? b.started && b.on : b.awoken) && !b.dying && !b.removed && g.activeInHierarchy)
				{
					Call(b, name, arg);
				}
			}
		}

		// Input

		public static void Click(GameObject target)
		{
			Press(Camera.main.WorldToScreenPoint(target.transform.position), target);
			Frames(1);
			Release();
		}

		/// <summary>Holds mouse button 0 at a screen point, over the nearest object with a collider.</summary>
		public static void Hold(float x, float y)
		{
			Vector3 point = new Vector3(x, y, 0);
			if (mouse)
			{
				Input.mousePosition = point;
				return;
			}
			Vector3 world = Camera.main.ScreenToWorldPoint(point);
			// The target is the nearest collider-bearing object whose position lies within one
			// world unit, whatever the collider's shape; Unity's mouse events test the collider
			// itself.
			GameObject over = Live().Where(g => g.GetComponent<Collider2D>() != null || g.GetComponent<Collider>() != null)
				.Select(g => (g, distance: ((Vector2)(g.transform.position - world)).magnitude))
				.Where(o => o.distance < 1f).OrderBy(o => o.distance).FirstOrDefault().g;
			Press(point, over);
		}

		static void Press(Vector3 point, GameObject over)
		{
			Release();
			Input.mousePosition = point;
			mouse = true;
			pressPending = true;
			pressTarget = over;
		}

		public static void Release()
		{
			if (mouse)
			{
				mouse = false;
				upTarget = pressTarget;
				pressTarget = null;
			}
		}

		public static void HoldKey(KeyCode key)
		{
			keys.Add(key);
			pressedKeys.Add(key);
		}

		public static void ReleaseKey(KeyCode key) => keys.Remove(key);

		public static void Key(KeyCode key)
		{
			HoldKey(key);
			Frames(1);
			ReleaseKey(key);
		}

		public static void Touches(int count) => Input.touchCount = count;
		public static void Tilt(Vector3 acceleration) => Input.acceleration = acceleration;

		public static void ScreenSize(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		// Contacts

		// Contacts come in physics, after the pending Starts.
		public static void Collide(GameObject a, GameObject b, Vector2 relativeVelocity)
		{
			RunStarts();
			// Sends OnCollisionEnter2D to both objects with no check of colliders, triggers or
			// bodies; Unity needs a non-trigger Collider2D on each and a Rigidbody2D on at least
			// one.
			if (!Ignored(a, b))
			{
				Send(a, "OnCollisionEnter2D", new Collision2D { gameObject = b, relativeVelocity = relativeVelocity });
				Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = a, relativeVelocity = relativeVelocity });
			}
		}

		public static void Enter(GameObject a, GameObject b)
		{
			RunStarts();
			if (!Ignored(a, b))
			{
				contacts.Add((a, b));
				Contact(a, b, "Enter");
			}
		}

		public static void Leave(GameObject a, GameObject b)
		{
			if (contacts.RemoveAll(c => c.a == a && c.b == b) > 0)
			{
				Contact(a, b, "Exit");
			}
		}

		static bool Ignored(GameObject a, GameObject b) =>
			a.components.OfType<Collider2D>().Any(x => b.components.OfType<Collider2D>().Any(y => ignored.Contains((x, y)) || ignored.Contains((y, x))));

		/// <summary>
		/// Trigger messages go out whenever both objects carry a collider, even if neither is a
		/// trigger and neither has a body; Unity needs a trigger on one side and a rigidbody.
		/// </summary>
		static void Contact(GameObject a, GameObject b, string phase)
		{
			Collider2D a2 = a.GetComponent<Collider2D>(), b2 = b.GetComponent<Collider2D>();
			if (a2 != null && b2 != null)
			{
				Send(a, "OnTrigger" + phase + "2D", b2);
				Send(b, "OnTrigger" + phase + "2D", a2);
			}
			Collider a3 = a.GetComponent<Collider>(), b3 = b.GetComponent<Collider>();
			if (a3 != null && b3 != null)
			{
				Send(a, "OnTrigger" + phase, b3);
				Send(b, "OnTrigger" + phase, a3);
			}
		}

		/// <summary>Clears every object, kept ones too, the scenes, time, input, prefs and contacts.</summary>
		public static void Reset()
		{
			all.ForEach(g =>
			{
				g.removed = true;
				g.components.ForEach(c => c.removed = true);
			});
			all.Clear();
			doomed.Clear();
			scenes.Clear();
			contacts.Clear();
			invokes.Clear();
			routines.Clear();
			clipEvents.Clear();
			loading.Clear();
			ignored.Clear();
			keys.Clear();
			keysDown.Clear();
			pressedKeys.Clear();
			building = pressPending = mouse = mouseDown = false;
			pressTarget = upTarget = null;
			physicsTime = 0;
			pendingScene = activeScene = -1;
			Label = null;
			Time.time = 0;
			Time.timeScale = 1;
			Time.fixedDeltaTime = 0.02f;
			Input.mousePosition = Input.acceleration = Vector3.zero;
			Input.touchCount = 0;
			ScreenSize(1080, 1920);
			AudioListener.volume = 1;
			PlayerPrefs.DeleteAll();
		}
	}
}
