// A plain stand-in for the Unity engine, which is not rebuilt here: only the engine members that the
// game's scripts and the example call. AndroidJavaObject stands in for the Android device.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		// No scene loads here, so there is nothing to keep.
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		// Puts a new T on this object and sends it Awake, as the engine does.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			component.SendMessage("Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		// Calls the component's method of that name, public or private, if it has one.
		public void SendMessage(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Collider : Component
	{
	}

	public class Camera : Component
	{
		static List<Camera> _cameras = new List<Camera>();

		// The newest camera on an object tagged "MainCamera".
		public static Camera main { get { return _cameras.FindLast(camera => camera.tag == "MainCamera"); } }

		void Awake()
		{
			_cameras.Add(this);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> _ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return _ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			_ints[key] = value;
		}
	}

	// Stands in for the Java object on the device: each call writes one console line with the Java
	// class, the method and every argument.
	public class AndroidJavaObject
	{
		string _className;

		public AndroidJavaObject(string className)
		{
			_className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine(_className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
