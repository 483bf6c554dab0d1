// Stand-in for the Unity engine's assets and media components: textures, sound and the animator.
// There is no renderer or sound device here: a texture is its name, and a sound plays silently.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play ()
		{
		}
	}

	public class Camera : Component
	{
	}

	/// <summary>
	/// Keeps integer parameters. Once a frame it takes their values; a value that has changed and
	/// that the prefab maps to a method name calls that method on the object's scripts, as an
	/// animation event would.
	/// </summary>
	public class Animator : Component
	{
		public float speed = 1f;
		public float clipLength = 1f;
		public Dictionary<int, string> events = new Dictionary<int, string> ();
		Dictionary<string, int> parameters = new Dictionary<string, int> ();
		Dictionary<string, int> taken = new Dictionary<string, int> ();

		public void SetInteger (string name, int value)
		{
			parameters[name] = value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo { length = clipLength };
		}

		internal void Step ()
		{
			foreach (KeyValuePair<string, int> parameter in new List<KeyValuePair<string, int>> (parameters))
			{
				int last;
				if (taken.TryGetValue (parameter.Key, out last) && last == parameter.Value)
				{
					continue;
				}
				taken[parameter.Key] = parameter.Value;
				string method;
				if (events.TryGetValue (parameter.Value, out method))
				{
					foreach (Component component in gameObject.components.ToArray ())
					{
						if (component is MonoBehaviour)
						{
							Engine.Call (component, method);
						}
					}
				}
			}
		}

		internal override Component Copy ()
		{
			Animator copy = (Animator)base.Copy ();
			copy.parameters = new Dictionary<string, int> (parameters);
			copy.taken = new Dictionary<string, int> (taken);
			return copy;
		}
	}

	public struct AnimatorStateInfo
	{
		public float length;
	}
}
