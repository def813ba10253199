// Stand-in for the Unity engine's UnityEngine.Object: a destroyed object tests false and == null.
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool(Object exists)
		{
			return exists != null;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		/// <summary>Sends OnDisable and OnDestroy and takes the object, or the component, out of the scene.</summary>
		public static void Destroy(Object obj)
		{
			if (obj == null)
			{
				return;
			}
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				gameObject.DestroyTree();
			}
			else if (obj is Component component)
			{
				component.gameObject.RemoveComponent(component);
			}
			else
			{
				obj.destroyed = true;
			}
		}

		/// <summary>There is one scene, so every object is kept.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		/// <summary>Clones a GameObject with its components and children; references inside the copied tree point at the copies.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject clone = source.CloneTree(copies, null);
			clone.name = source.name + "(Clone)";
			foreach (Object copy in copies.Values)
			{
				for (Type type = copy.GetType(); type != typeof(Object); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (field.GetValue(copy) is Object value && copies.TryGetValue(value, out Object mapped))
						{
							field.SetValue(copy, mapped);
						}
					}
				}
			}
			clone.Activate(source.activeSelf);
			return clone;
		}

		internal Object ShallowCopy()
		{
			return (Object)MemberwiseClone();
		}
	}
}
