// A stand-in for the Unity engine: objects, components and the messages Unity sends them by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Copies only the name, with (Clone) added, and the position, whereas Unity's
			// Instantiate clones the whole object, its components and rotation.
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object
	{
		// the objects of the loaded level, in the order they were made
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		// finds inactive objects too, for the host
		public static GameObject Find(string name)
		{
			return all.Find(g => g.name == name);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return null;
		}

		/// <summary>
		/// A method name no script has is skipped silently, whereas Unity's SendMessage by default
		/// logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var component in components.ToArray())
				(component as MonoBehaviour)?.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public override string name { get { return gameObject.name; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			var found = GetComponent<T>();
			foreach (var child in transform.children)
				found = found ?? child.GetComponentInChildren<T>();
			return found;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		// Unity calls a script's methods by name, private or not
		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 angles;

		public Vector3 position;

		/// <summary>
		/// Positions here are world values that children don't follow, unlike Unity, where moving a
		/// parent moves its children.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		// each angle reads back in [0, 360)
		public Vector3 localEulerAngles
		{
			get { return new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z)); }
			set { angles = value; }
		}

		static float Wrap(float angle)
		{
			return (angle % 360 + 360) % 360;
		}
	}
}
