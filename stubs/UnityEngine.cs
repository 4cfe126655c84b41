// Stand-in for the Unity engine and the Android activity with its billing: only the members this project calls.
// Instantiate copies an object and its components; the objects their fields point at are shared, not copied.
// The activity's Pay logs the product index and answers unpaid: it never reports a purchase.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static T Instantiate<T>(T original) where T : Component
		{
			GameObject copy = (GameObject)original.gameObject.MemberwiseClone();
			copy.components = copy.components.ConvertAll(c => (Component)c.MemberwiseClone());
			copy.components.ForEach(c => c.gameObject = copy);
			return copy.GetComponent<T>();
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get { return GetComponent<Transform>(); } }

		public GameObject()
		{
			AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		//runs the method on each script, as the engine runs Awake, OnEnable and Start
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, value == null ? null : new[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
	}

	public class MonoBehaviour : Component
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		public void Call(string methodName, params object[] args)
		{
			Debug.Log("Activity: " + methodName + "(" + string.Join(",", args) + ") not paid");
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}

		public T GetStatic<T>(string fieldName) where T : new()
		{
			return new T();
		}
	}
}
