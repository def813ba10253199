// Stand-in for the Unity engine's Component, Behaviour, MonoBehaviour and Transform. MonoBehaviour
// scripts get their messages (Awake, OnEnable, Start, FixedUpdate, Update, OnDisable, OnDestroy and
// those sent with SendMessage) by name, at any access level.
using System.Collections;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }

		public Transform transform { get { return go.transform; } }

		public override string name
		{
			get { return go.name; }
			set { go.name = value; }
		}

		public string tag
		{
			get { return go.tag; }
			set { go.tag = value; }
		}

		public Collider collider { get { return go.collider; } }

		public Renderer renderer { get { return go.renderer; } }

		public AudioSource audio { get { return go.audio; } }

		public T GetComponent<T>()
		{
			return go.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return go.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		/// <summary>On an active object, enabling a script sends OnEnable and disabling it OnDisable.</summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
				{
					return;
				}
				isEnabled = value;
				if (this is MonoBehaviour behaviour && go.activeInHierarchy && behaviour.awoken)
				{
					behaviour.Send(value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class Coroutine
	{
		internal IEnumerator Routine;
		internal MonoBehaviour Owner;
	}

	public class MonoBehaviour : Behaviour
	{
		private static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();

		internal bool awoken;
		internal bool started;

		/// <summary>Runs the routine to its first yield; the engine advances it once a frame after Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { Routine = routine, Owner = this };
			if (routine.MoveNext())
			{
				Engine.Coroutines.Add(coroutine);
			}
			return coroutine;
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Send("Awake");
			}
			if (enabled && !destroyed && go.activeInHierarchy)
			{
				Send("OnEnable");
			}
		}

		internal void SendDestroy(bool active)
		{
			if (awoken && !destroyed)
			{
				if (active && enabled)
				{
					Send("OnDisable");
				}
				Send("OnDestroy");
			}
		}

		/// <summary>Calls Start first when this script has not started yet.</summary>
		internal void Tick(string message)
		{
			if (!started)
			{
				started = true;
				Send("Start");
			}
			if (message != null && !destroyed && enabled && go.activeInHierarchy)
			{
				Send(message);
			}
		}

		internal void Send(string message, object value = null)
		{
			MethodInfo method = Find(GetType(), message);
			if (method == null || destroyed)
			{
				return;
			}
			try
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>The most derived method of that name with at most one parameter, as the engine finds its messages.</summary>
		private static MethodInfo Find(Type type, string message)
		{
			if (!Messages.TryGetValue((type, message), out MethodInfo found))
			{
				for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
				}
				Messages[(type, message)] = found;
			}
			return found;
		}
	}

	/// <summary>Position is kept relative to the parent, so children move with it; no rotation or scale.</summary>
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Vector3 localPosition;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			parentTransform?.children.Add(this);
			if (worldPositionStays)
			{
				position = world;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}
}
