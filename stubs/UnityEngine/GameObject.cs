// Stand-in for the Unity engine's GameObject: name, tag, layer, active state, components and the
// lifecycle messages that activation and destruction send.
namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		/// <summary>Every object in the one scene, children included, in creation order.</summary>
		internal static readonly List<GameObject> All = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			All.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Collider collider { get { return GetComponent<Collider>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		/// <summary>
		/// Like the inspector, gives each null public field of a serializable class, list or array
		/// type an empty value; an active object then gets Awake and OnEnable at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.go = this;
			foreach (System.Reflection.FieldInfo field in typeof(T).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
			{
				Type type = field.FieldType;
				if (field.GetValue(component) == null && type.IsSerializable && type != typeof(string) && !typeof(Delegate).IsAssignableFrom(type))
				{
					field.SetValue(component, type.IsArray ? Array.CreateInstance(type.GetElementType(), 0) : Activator.CreateInstance(type));
				}
			}
			components.Add(component);
			if (activeInHierarchy && component is MonoBehaviour behaviour)
			{
				behaviour.Wake();
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found && !component.destroyed)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>Searches this object, then its children depth first, skipping inactive objects.</summary>
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
			{
				return default(T);
			}
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
			{
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public void SetActive(bool value)
		{
			Activate(value);
		}

		/// <summary>Calls the named method, with or without the value, on each script of this object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				behaviour.Send(methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return All.Find(x => x.tag == tag && x.activeInHierarchy);
		}

		internal MonoBehaviour[] Behaviours()
		{
			return components.OfType<MonoBehaviour>().ToArray();
		}

		internal void Activate(bool value)
		{
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (wasActive != activeInHierarchy)
			{
				Propagate(!wasActive);
			}
		}

		/// <summary>Sends OnEnable (after a first Awake) or OnDisable through this object and its active children.</summary>
		private void Propagate(bool active)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (active)
				{
					behaviour.Wake();
				}
				else if (behaviour.awoken && behaviour.enabled)
				{
					behaviour.Send("OnDisable");
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					child.gameObject.Propagate(active);
				}
			}
		}

		internal void DestroyTree()
		{
			if (destroyed)
			{
				return;
			}
			bool active = activeInHierarchy;
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				behaviour.SendDestroy(active);
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.DestroyTree();
			}
			foreach (Component component in components)
			{
				component.destroyed = true;
			}
			transform.SetParent(null, true);
			destroyed = true;
			All.Remove(this);
		}

		internal void RemoveComponent(Component component)
		{
			if (component is MonoBehaviour behaviour)
			{
				behaviour.SendDestroy(activeInHierarchy);
			}
			component.destroyed = true;
			components.Remove(component);
		}

		internal GameObject CloneTree(Dictionary<Object, Object> copies, Transform parent)
		{
			GameObject clone = new GameObject(name);
			clone.activeSelf = false;
			clone.tag = tag;
			clone.layer = layer;
			clone.transform.localPosition = transform.localPosition;
			copies[this] = clone;
			copies[transform] = clone.transform;
			foreach (Component component in components)
			{
				if (component != transform)
				{
					Component copy = (Component)component.ShallowCopy();
					copy.go = clone;
					if (copy is MonoBehaviour behaviour)
					{
						behaviour.awoken = false;
						behaviour.started = false;
					}
					clone.components.Add(copy);
					copies[component] = copy;
				}
			}
			foreach (Transform child in transform.children)
			{
				GameObject childClone = child.gameObject.CloneTree(copies, clone.transform);
				childClone.activeSelf = child.gameObject.activeSelf;
			}
			clone.transform.SetParent(parent, false);
			return clone;
		}
	}
}
