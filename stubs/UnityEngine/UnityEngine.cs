// Stand-in for the Unity engine, a host that is not rebuilt: only the members that this project's code, its example and its tests call.
// It plays the iPhone player, whose scene is the GameObjects made so far.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.IPhonePlayer; }
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Component
	{
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject
	{
		private static readonly List<GameObject> scene = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		private readonly string name;

		public GameObject (string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find (string name)
		{
			return scene.Find(gameObject => gameObject.name == name);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.Find(component => component is T) as T;
		}
	}
}
