// Stand-in for the Unity engine, a host that is not rebuilt here: only the members the module
// calls, plus Find and SendMessage, by which a native reply reaches its receiver.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void DontDestroyOnLoad (Object target)
		{
			// No scene is ever unloaded here, so there is nothing to keep.
		}
	}

	public class MonoBehaviour : Object
	{
	}

	public class GameObject : Object
	{
		private static readonly List<GameObject> objects = new List<GameObject> ();

		private readonly List<MonoBehaviour> components = new List<MonoBehaviour> ();

		public GameObject (string name)
		{
			this.name = name;
			objects.Add (this);
		}

		public static GameObject Find (string name)
		{
			return objects.Find (gameObject => gameObject.name == name);
		}

		public T AddComponent<T> () where T : MonoBehaviour, new ()
		{
			var component = new T ();
			components.Add (component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name, private ones too, on each component. As in Unity, an
		/// exception thrown inside is written to standard error and the message is dropped.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			var received = false;
			foreach (var component in components) {
				var method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
					continue;
				received = true;
				try {
					method.Invoke (component, new [] { value });
				} catch (TargetInvocationException e) {
					Console.Error.WriteLine (e.InnerException);
				}
			}
			if (!received)
				Console.Error.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}
	}
}
