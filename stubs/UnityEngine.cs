// Stand-in for the Unity engine, with only the members that this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		bool destroyed;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		public static void Destroy(Object o)
		{
			// Marks the object dead at once, while Unity defers destruction to the end of the
			// frame.
			o.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new();
		internal List<Component> components = new();
		public Transform transform;

		public GameObject()
		{
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return (T)gameObject.components.Find(typeof(T).IsInstanceOfType);
		}
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Setting parent here moves nothing, unlike Unity, where a child follows its parent's
		/// transform.
		/// </summary>
		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<IEnumerator> routines = new();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				routines.Add(routine);
			}
		}
	}

	// Not in Unity: drives its frame loop.
	public static class Engine
	{
		public static void Step(float seconds)
		{
			Time.time += seconds;
			GameObject.all.RemoveAll(g => !g);
			foreach (var b in Behaviours())
			{
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
				Send(b, "Update");
			}
			foreach (var b in Behaviours())
			{
				b.routines.RemoveAll(r => !(r.Current is WaitForSeconds w && Time.time < w.until) && !r.MoveNext());
			}
			foreach (var b in Behaviours())
			{
				Send(b, "LateUpdate");
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			// Disabled behaviours also stop advancing their coroutines here, while Unity keeps a
			// disabled script's coroutines running.
			return GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.gameObject && b.enabled);
		}

		static void Send(MonoBehaviour b, string message)
		{
			// GetMethod finds only public methods, while Unity also calls private Start, Update
			// and LateUpdate.
			b.GetType().GetMethod(message)?.Invoke(b, null);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material
	{
		public Color color;
		Dictionary<string, Vector2> offsets = new(), scales = new();

		public void SetTextureOffset(string name, Vector2 offset)
		{
			offsets[name] = offset;
		}

		public Vector2 GetTextureOffset(string name)
		{
			return offsets[name];
		}

		public void SetTextureScale(string name, Vector2 scale)
		{
			scales[name] = scale;
		}

		public Vector2 GetTextureScale(string name)
		{
			return scales[name];
		}
	}

	public class AnimationClip
	{
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
	}

	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new();

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

		public void AddClip(AnimationClip clip, string newName)
		{
			states.Add(new AnimationState { name = newName });
		}

		public IEnumerator GetEnumerator()
		{
			return states.GetEnumerator();
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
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

		public override string ToString()
		{
			return $"({x:F2}, {y:F2}, {z:F2})";
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Exp(float power)
		{
			return (float)Math.Exp(power);
		}

		public static float Clamp(float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Writable here, unlike Unity, where Time.time is read-only.
		/// </summary>
		public static float time;
	}

	public class WaitForSeconds
	{
		internal float until;

		public WaitForSeconds(float seconds)
		{
			until = Time.time + seconds;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform;
	}

	public class AndroidJavaObject : IDisposable
	{
		internal string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		// The device's answers, by "class.member".
		public static Dictionary<string, object> device = new();

		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T)device[className + "." + fieldName];
		}

		/// <summary>
		/// The arguments are ignored and the answer comes from device, while Unity calls the Java
		/// method.
		/// </summary>
		public T CallStatic<T>(string methodName, params object[] args)
		{
			return (T)device[className + "." + methodName];
		}
	}
}
