// Stand-in for the Unity engine's objects: scene objects, their components and scripts, and
// prefab copies.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies a prefab and its components into the scene as "name(Clone)". References between
		/// the prefab's own parts point at the copy's parts; the copy wakes at once.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject (prefab.name + "(Clone)");
			copy.tag = prefab.tag;
			copy.transform.position = prefab.transform.position;
			copy.transform.localRotation = prefab.transform.localRotation;

			Dictionary<Object, Object> parts = new Dictionary<Object, Object> ();
			parts[prefab] = copy;
			foreach (Component component in prefab.components)
			{
				Component part = component.Copy ();
				part.gameObject = copy;
				copy.components.Add (part);
				parts[component] = part;
			}
			foreach (Component part in copy.components)
			{
				for (System.Type type = part.GetType (); type != typeof(Component); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object value = field.GetValue (part) as Object;
						if (value != null && parts.ContainsKey (value))
						{
							field.SetValue (part, parts[value]);
						}
					}
				}
			}
			Engine.Wake (copy.components);
			return copy;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate (original);
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return copy;
		}

		/// <summary>
		/// The object stays when the next scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).keep = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool woken;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Runs the routine at once up to its first yield; the engine resumes it in later frames.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform = new Transform ();
		public bool activeSelf = true;
		internal List<Component> components = new List<Component> ();
		internal bool keep;

		/// <summary>
		/// A new object joins the running scene.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)(object)component;
				}
			}
			return default(T);
		}

		/// <summary>
		/// The component wakes with the scene it is in, at the latest before the next frame.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (System.Type componentType)
		{
			Component component = (Component)System.Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find (o => o.activeSelf && o.tag == tag);
		}

		public static GameObject FindWithTag (string tag)
		{
			return FindGameObjectWithTag (tag);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion localRotation = Quaternion.identity;
	}
}
