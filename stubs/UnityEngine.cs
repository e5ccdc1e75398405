// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't be had here: not the engine,
// only the members the HUD scripts call, and a frame loop on simulated time that Engine.Run drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<MonoBehaviour> components = new List<MonoBehaviour>();
		public string tag;

		public GameObject()
		{
			scene.Add(this);
		}

		public static GameObject FindWithTag(string tag)
		{
			return scene.Find(o => o.tag == tag);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (MonoBehaviour component in components)
				if (component is T found)
					return found;
			return default(T);
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			Engine.waiting.Remove(routine);
		}

		internal void Call(string name)
		{
			MethodInfo method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, null);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width;
	}

	public static class Mathf
	{
		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The engine's loop, in fixed simulated frames of Step seconds.
	/// </summary>
	public static class Engine
	{
		public const float Step = 1f / 16;
		internal static Dictionary<IEnumerator, float> waiting = new Dictionary<IEnumerator, float>();

		/// <summary>
		/// Empties the scene and sets the time back to 0.
		/// </summary>
		public static void Clear()
		{
			GameObject.scene.Clear();
			waiting.Clear();
			Time.time = 0;
		}

		/// <summary>
		/// Runs frames for seconds: in each, every new component's Start, then every Update, then each
		/// coroutine whose wait has passed.
		/// </summary>
		public static void Run(float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time < end)
			{
				Time.time += Step;
				List<MonoBehaviour> all = new List<MonoBehaviour>();
				foreach (GameObject obj in GameObject.scene)
					all.AddRange(obj.components);
				foreach (MonoBehaviour component in all)
				{
					if (!component.started)
					{
						component.started = true;
						component.Call("Start");
					}
				}
				foreach (MonoBehaviour component in all)
					component.Call("Update");
				foreach (KeyValuePair<IEnumerator, float> routine in new List<KeyValuePair<IEnumerator, float>>(waiting))
				{
					if (routine.Value <= Time.time && waiting.Remove(routine.Key))
						Resume(routine.Key);
				}
			}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting[routine] = Time.time + ((WaitForSeconds)routine.Current).seconds;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
		public int fontSize;
	}
}
