using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A host session as a fresh start of the program makes it, and short ways to reach its objects.
static class Play
{
	public static Session Game(bool classic = false)
	{
		foreach (FieldInfo f in typeof(MenuManager).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsInitOnly && !f.IsLiteral))
		{
			f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		}
		return new Session(classic);
	}

	// The level scene "1" at the given level number, after its first frames.
	public static Session Level(int levelNo)
	{
		Session s = Game();
		GameMaster.LevelNo = levelNo;
		s.Do("load 1", "frames 2");
		return s;
	}

	public static void Do(this Session s, params string[] lines)
	{
		foreach (string line in lines)
		{
			s.Run(line);
		}
	}

	// Scoped, a single shot at the first object of that name, and the time for the bullet to land.
	public static void Shoot(this Session s, string target)
	{
		s.Do("aim " + target, "frames 30", "press Fire1", "frames 1", "release Fire1", "frames 20");
	}

	public static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);

	public static T Get<T>(string name) => Obj(name).GetComponent<T>();

	public static int Count(string name) => Engine.Objects.Count(o => o.name == name);

	public static bool Drawn(string name) => Engine.Drawn.Any(d => d.name == name);
}
