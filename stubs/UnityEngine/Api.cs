// Stand-in for the Unity engine's static services (Time, Input, Screen, Random, Resources, Debug,
// PlayerPrefs, Application, GUI, Gizmos) and asset types: a plain replacement, not the engine.
// Nothing is rendered or played; what is drawn is recorded for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime => 0.02f;
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Engine.KeyThisFrame(key);
		public static bool GetKeyDown(KeyCode key) => Engine.KeyThisFrame(key);
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 800;
	}

	public static class Random
	{
		static System.Random generator = new System.Random(0);

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);

		// Uniform over all rotations.
		public static Quaternion rotation
		{
			get
			{
				double u1 = generator.NextDouble(), u2 = generator.NextDouble() * 2 * Math.PI, u3 = generator.NextDouble() * 2 * Math.PI;
				double a = Math.Sqrt(1 - u1), b = Math.Sqrt(u1);
				return new Quaternion((float)(a * Math.Sin(u2)), (float)(a * Math.Cos(u2)), (float)(b * Math.Sin(u3)), (float)(b * Math.Cos(u3)));
			}
		}
	}

	public static class Resources
	{
		// The host's prefabs by name: the prefab itself, or its component of the type asked for.
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!Engine.prefabs.TryGetValue(path, out GameObject prefab))
			{
				return null;
			}
			if (systemTypeInstance == typeof(GameObject))
			{
				return prefab;
			}
			return prefab.components.Find(c => systemTypeInstance.IsInstanceOfType(c));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print(message?.ToString());
		}

		public static void DrawLine(Vector3 start, Vector3 end) { }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetString(string key, string value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void Save() { }
	}

	public static class Application
	{
		public static int loadedLevel => Engine.LoadedLevel;

		public static void LoadLevel(int index)
		{
			Engine.RequestLoad(index);
		}

		// An unknown name requests nothing.
		public static void LoadLevel(string name)
		{
			Engine.RequestLoad(Engine.IndexOf(name));
		}

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Engine.Print("open " + url);
		}
	}

	public class GUIStyle
	{
		public string name;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Material : Object { }

	public class PhysicMaterial : Object { }

	// Immediate-mode GUI: draws are recorded in screen space; a button is true when the host's click
	// for this frame lies inside it.
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static int depth;

		public static bool Button(Rect position, string text, GUIStyle style) =>
			Engine.Clicked(Engine.Record("button", style?.name, position));

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Record("texture", image?.name, position);
		}
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius)
		{
			Engine.Spheres.Add((color, center, radius));
		}
	}

	public sealed class ExecuteInEditMode : Attribute { }

	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
