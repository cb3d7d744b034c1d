// Stand-in for the Unity engine and its Twirl image effect, which are not rebuilt here: the members
// the game's scripts call, plus scene objects, frames and messages for the start program. It draws
// and plays nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
	}

	public static class Mathf { public static float Max(float a, float b) => Math.Max(a, b); }
	public static class Debug { public static void LogError(object message) => Console.Error.WriteLine(message); }
	public static class Time { public static float deltaTime, timeSinceLevelLoad; }

	public static class Input
	{
		public static Dictionary<string, float> axes = new();
		public static float GetAxis(string name) => axes.GetValueOrDefault(name);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, float> values = new();
		public static void SetFloat(string key, float value) => values[key] = value;
		public static float GetFloat(string key) => values.GetValueOrDefault(key);
	}

	public class Object { public string name; }
	public class AudioClip : Object { }
	public class Transform { public Vector3 position; }

	public class GameObject : Object
	{
		public static List<GameObject> all = new();
		public Transform transform = new();
		public List<Component> components = new();
		string path;

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			path = parent == null ? name : parent.path + "/" + name;
			all.Add(this);
		}

		public static GameObject Find(string name) => all.Find(o => o.name == name || o.path == name);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>Calls the named method on each script of this object, private or not, after its Start.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// Unlike Unity, whose SendMessage does not run Start and by default logs an error when
			// no script has the method, this stub starts each script first and silently skips
			// scripts without it.
			foreach (var script in components.OfType<MonoBehaviour>())
			{
				script.Begin();
				script.Call(methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Collider : Component { }

	public class Camera : Component
	{
		/// <summary>
		/// Returns the first Camera on any object, ignoring Unity's MainCamera tag.
		/// </summary>
		public static Camera main => GameObject.all.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true here; in Unity it turns false when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public class MonoBehaviour : Component
	{
		bool started;
		List<(float time, string methodName)> invokes = new();

		public void Invoke(string methodName, float time) => invokes.Add((Time.timeSinceLevelLoad + time, methodName));

		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		internal void Begin()
		{
			if (!started) { started = true; Call("Start"); }
		}

		internal void Tick()
		{
			foreach (var due in invokes.FindAll(i => i.time <= Time.timeSinceLevelLoad))
			{
				invokes.Remove(due);
				Call(due.methodName);
			}
			Call("Update");
		}
	}

	/// <summary>Runs a frame: Start on scripts new to it, then their due Invokes and Update.</summary>
	public static class Engine
	{
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.timeSinceLevelLoad += deltaTime;
			var scripts = GameObject.all.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			scripts.ForEach(s => s.Begin());
			scripts.ForEach(s => s.Tick());
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static Dictionary<string, Action> builders = new();

		public static void LoadScene(string sceneName)
		{
			// Objects are replaced at once, whereas Unity finishes LoadScene in the next frame.
			GameObject.all.Clear();
			Time.timeSinceLevelLoad = 0;
			builders[sceneName]();
		}
	}
}

namespace UnityEngine.UI { }

namespace UnityStandardAssets.ImageEffects
{
	public class Twirl : UnityEngine.Component { public UnityEngine.Vector2 radius; }
}
