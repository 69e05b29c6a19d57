// Stand-in for the Unity engine: the player, its log, textures and the frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, IPhonePlayer = 8 }

	/// <summary>This stand-in plays the Unity player on an iPhone.</summary>
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.IPhonePlayer; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Texture2D
	{
		private Color32[] _pixels;

		public Texture2D(int width, int height)
		{
			Resize(width, height);
		}

		public int width { get; private set; }
		public int height { get; private set; }

		public bool Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			_pixels = new Color32[width * height];
			return true;
		}

		/// <summary>Rows run bottom-up, as in Unity.</summary>
		public Color32[] GetPixels32()
		{
			return (Color32[])_pixels.Clone();
		}

		public void SetPixels32(Color32[] colors)
		{
			_pixels = (Color32[])colors.Clone();
		}

		public void Apply() {}
	}

	[Flags]
	public enum HideFlags { None = 0, HideAndDontSave = 61 }

	public class Object
	{
		public HideFlags hideFlags { get; set; }
	}

	public class Component : Object {}

	public class MonoBehaviour : Component
	{
		private static readonly List<MonoBehaviour> _live = new List<MonoBehaviour>();

		/// <summary>
		/// Exists only in this stand-in: runs one frame, calling Update() on each live
		/// MonoBehaviour, as the engine does.
		/// </summary>
		public static void RunFrame()
		{
			foreach (MonoBehaviour behaviour in _live.ToArray()) {
				MethodInfo update = behaviour.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (update != null) update.Invoke(behaviour, null);
			}
		}

		internal static void _Add(MonoBehaviour behaviour)
		{
			_live.Add(behaviour);
		}
	}

	public class GameObject : Object
	{
		public GameObject(string name)
		{
			this.name = name;
		}

		public string name { get; set; }

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T), true);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) MonoBehaviour._Add(behaviour);
			return component;
		}
	}
}
