// A stand-in for the Unity engine (it renders nothing): the members the game calls, and Engine.Frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;
	internal string[] parts;

	/// <summary>
	/// Builds a new object from the component names the loaded asset listed and keeps the asset's
	/// name; Unity clones the original and adds (Clone) to the name.
	/// </summary>
	public static Object Instantiate(Object original)
	{
		GameObject obj = new GameObject(original.name);
		foreach (string part in original.parts)
			obj.AddComponent(Type.GetType("UnityEngine." + part) ?? Type.GetType(part));
		return obj;
	}

	public static void Destroy(Object obj) => Engine.doomed.Add(obj);
	public static void DestroyObject(Object obj) => Destroy(obj);
}

public class GameObject : Object
{
	public Transform transform = new Transform();
	internal List<Component> components = new List<Component>();

	public GameObject(string name)
	{
		this.name = name;
		Engine.scene.Add(this);
	}

	public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;
	public ParticleSystem particleSystem => GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

	public Component AddComponent(Type type)
	{
		Component component = (Component) Activator.CreateInstance(type);
		component.gameObject = this;
		components.Add(component);
		return component;
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.renderer;
}

public class MonoBehaviour : Component
{
	internal bool started;
}

public class Renderer : Component
{
	public bool enabled = true;
}

public class ParticleSystem : Component
{
	public bool isPlaying = true;
	public void Pause() => isPlaying = false;
	public void Play() => isPlaying = true;
}

public class Collider2D : Component { }

public class Texture2D : Object { }

public class Transform
{
	public Vector3 position, localScale = new Vector3(1, 1, 1);
}

public record struct Vector3(float x, float y, float z);

public static class Resources
{
	public static Object Load(string path, Type type = null)
	{
		string file = Directory.GetFiles(AppContext.BaseDirectory + "Resources", path + ".*").FirstOrDefault();
		if (file == null)
			return null;
		Object asset = (Object) Activator.CreateInstance(type ?? typeof(Object));
		asset.name = Path.GetFileName(path);
		asset.parts = File.ReadAllLines(file);
		return asset;
	}
}

public static class Screen
{
	/// <summary>
	/// Does nothing here, unlike Unity, which changes the screen resolution.
	/// </summary>
	public static void SetResolution(int width, int height, bool fullscreen) { }
}

public static class Time
{
	public static float timeScale = 1;
}

public static class Mathf
{
	public static int Max(int a, int b) => Math.Max(a, b);
	public static float Sin(float f) => (float) Math.Sin(f);
	public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Random
{
	static System.Random random = new System.Random();
	public static int Range(int min, int max) => random.Next(min, max);
	public static float Range(float min, float max) => min + (float) random.NextDouble() * (max - min);
}

public static class Input
{
	public static bool GetKey(string name) => Engine.held.Contains(name);
	public static bool GetKeyDown(string name) => GetKey(name) && !Engine.last.Contains(name);
}

public static class Engine
{
	public static List<GameObject> scene = new List<GameObject>();
	internal static List<Object> doomed = new List<Object>();
	internal static string[] held = { }, last = { };

	static List<MonoBehaviour> Scripts() => scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

	/// <summary>
	/// Finds only non-public methods; Unity also calls public Start, Update and message methods.
	/// </summary>
	static void Call(MonoBehaviour script, string method, params object[] args) => script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, args);

	public static void Frame(params string[] keys)
	{
		last = held;
		held = keys;
		MonoBehaviour first;
		while ((first = Scripts().FirstOrDefault(s => !s.started)) != null)
		{
			first.started = true;
			Call(first, "Start");
		}
		List<MonoBehaviour> scripts = Scripts();
		if (Time.timeScale > 0)
		{
			foreach (MonoBehaviour script in scripts)
				Call(script, "FixedUpdate");
			List<GameObject> solid = scene.Where(o => o.GetComponent(typeof(Collider2D)) != null).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => solid.Contains(s.gameObject)))
				foreach (GameObject other in solid)
				{
					Vector3 a = script.transform.position, b = other.transform.position;
					// Objects within one unit on both axes count as touching, and the handler runs
					// on every frame they do; Unity uses collider shapes and calls
					// OnTriggerEnter2D only when contact begins.
					if (other != script.gameObject && Math.Abs(a.x - b.x) < 1 && Math.Abs(a.y - b.y) < 1)
						Call(script, "OnTriggerEnter2D", other.GetComponent(typeof(Collider2D)));
				}
		}
		foreach (MonoBehaviour script in scripts)
			Call(script, "Update");
		foreach (Object obj in doomed)
			if (obj is Component component)
				component.gameObject.components.Remove(component);
			else
				scene.Remove(obj as GameObject);
		doomed.Clear();
	}
}
