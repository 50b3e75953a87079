// The host: starts the game's build list (or, with "classic", the first menus' build list), loads
// scene 0 and plays it by the commands typed on standard input, one a line. See the README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Session
{
	/// <summary>
	/// Random is seeded with 1 so each session draws the same sequence; Register must run before
	/// Load, since it fills the build list that index 0 names.
	/// </summary>
	public Session(bool classic)
	{
		Engine.Reset();
		UnityEngine.Random.InitState(1);
		Scenes.Register(classic);
		Engine.Load(0);
	}

	/// <summary>
	/// Commands run one line at a time until input ends, a line reads quit, or Application.Quit
	/// sets QuitRequested.
	/// </summary>
	static void Main(string[] args)
	{
		Session session = new Session(args.Length > 0 && args[0] == "classic");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			session.Run(line);
		}
	}

	public void Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		string rest = words.Length > 1 ? words[1] : "";
		// Two-part arguments split at the last space, so a name may contain spaces but the value
		// may not: "axis Mouse X 0.5" sets axis "Mouse X" to 0.5. With no space, cut is -1 and
		// Substring throws, which the catch below reports.
		int cut = rest.LastIndexOf(' ');
		try
		{
			switch (words[0])
			{
				case "frames":
					// Runs up to the given number of frames, stopping early once the game asks to
					// quit; a count of zero or less runs none.
					for (int i = int.Parse(rest); i > 0 && !Engine.QuitRequested; i--)
					{
						Engine.Frame();
					}
					break;
				case "send":
					Send(rest.Substring(0, cut), rest.Substring(cut + 1));
					break;
				case "key":
					Engine.PressKey(Enum.Parse<KeyCode>(rest));
					break;
				case "click":
					Click(rest);
					break;
				case "axis":
					CFInput.SetAxis(rest.Substring(0, cut), Number(rest.Substring(cut + 1)));
					break;
				case "press":
				case "release":
					CFInput.SetButton(rest, words[0] == "press");
					break;
				case "slide":
					Named(rest.Substring(0, cut)).GetComponent<UISlider>().value = Number(rest.Substring(cut + 1));
					break;
				case "aim":
					Aim(Named(rest));
					break;
				case "load":
					if (int.TryParse(rest, out int index))
					{
						Engine.Load(index);
					}
					else
					{
						Engine.Load(rest);
					}
					break;
				case "show":
					Show();
					break;
				case "inspect":
					Inspect(rest);
					break;
				case "tagged":
					Console.WriteLine(string.Join(", ", GameObject.FindGameObjectsWithTag(rest).Select(o => o.name)));
					break;
				case "gizmos":
					Engine.DrawGizmos();
					foreach (var sphere in Engine.Spheres)
					{
						Console.WriteLine("sphere " + sphere.color + " at " + sphere.center + " radius " + Text(sphere.radius));
					}
					break;
				default:
					Console.WriteLine("unknown command " + words[0]);
					break;
			}
		}
		catch (Exception e)
		{
			// Any failure, such as a bad number or a missing object, prints one line and the
			// session goes on.
			Console.WriteLine("cannot " + line + ": " + e.Message);
		}
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses the same under any system locale.
	/// </summary>
	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static GameObject Named(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

	/// <summary>
	/// Copied to a list, so the set is fixed when read and later creation or destruction doesn't
	/// change it.
	/// </summary>
	static IEnumerable<GameObject> Active => Engine.Objects.Where(o => o.activeInHierarchy).ToList();

	// As an NGUI button's On Click: the public method of the first active component of that type.
	static void Send(string type, string method)
	{
		// Matches the exact class name only, not a base class; the first match in object order
		// wins.
		MonoBehaviour target = Active.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().Name == type)
			?? throw new ArgumentException("no active " + type);
		MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes)
			?? throw new ArgumentException(type + " has no public " + method + "()");
		try
		{
			object result = m.Invoke(target, null);
			if (m.ReturnType != typeof(void))
			{
				Console.WriteLine(method + " returned " + Text(result));
			}
		}
		catch (TargetInvocationException e)
		{
			// Reflection wraps whatever the game method throws, so the inner exception's type and
			// message are printed.
			Console.WriteLine(e.InnerException.GetType().Name + " in " + type + "." + method + ": " + e.InnerException.Message);
		}
	}

	static void Click(string style)
	{
		// With no match LastOrDefault gives the default value, whose name is null; with several,
		// the last one drawn wins.
		var button = Engine.Drawn.LastOrDefault(d => d.kind == "button" && d.name == style);
		if (button.name == null)
		{
			throw new ArgumentException("no button " + style + " was drawn in the last frame");
		}
		// Clicks the rect's centre: a button at (0, 50, 120, 40) is clicked at (60, 70).
		Engine.Click(new Vector2(button.screen.x + button.screen.width / 2, button.screen.y + button.screen.height / 2));
	}

	// Turns the player about the up axis and its camera up or down to face the target.
	static void Aim(GameObject target)
	{
		GameObject player = GameObject.FindGameObjectWithTag("Player") ?? throw new ArgumentException("no active player");
		Transform pivot = player.GetComponent<FPSController>().CameraPivot;
		Vector3 to = target.transform.position - pivot.position;
		// Flattening to x and z turns the player only about the up axis: a target 10 ahead and 10
		// above leaves the player facing ahead and tilts the pivot up 45 degrees.
		player.transform.rotation = Quaternion.LookRotation(new Vector3(to.x, 0, to.z));
		pivot.rotation = Quaternion.LookRotation(to);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel + " \"" + Engine.BuildList[Application.loadedLevel].name + "\", timeScale " + Text(Time.timeScale));
		foreach (UILabel label in Active.SelectMany(o => o.GetComponents<UILabel>()))
		{
			Console.WriteLine("label " + label.name + ": " + label.text + " " + label.color);
		}
		foreach (var drawn in Engine.Drawn)
		{
			Console.WriteLine(drawn.kind + " " + drawn.name + " " + drawn.screen);
		}
		// The AdMob stub keeps banner names in a sorted set, so each prints once, in sorted order.
		Console.WriteLine("banners: " + string.Join(", ", admob.Admob.Instance().banners));
		Console.WriteLine("prefs: " + string.Join(", ", Engine.Prefs.Select(p => p.Key + "=" + p.Value)));
	}

	// The object, active or not, and each component's state: its public fields and properties.
	static void Inspect(string name)
	{
		GameObject o = Engine.Objects.FirstOrDefault(x => x.name == name) ?? throw new ArgumentException("no object " + name);
		Console.WriteLine(o.name + (o.activeInHierarchy ? " (active)" : " (inactive)") + " at " + o.transform.position + ", rotation " + o.transform.rotation.eulerAngles + ", tag " + o.tag);
		foreach (Component c in o.GetComponents<Component>().Skip(1))
		{
			List<string> state = new List<string>();
			// Each class from the component's own up to, but not including, Component adds only
			// the members it declares: a UILabel lists text and fontSize, then UIWidget's color
			// and alpha.
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
			{
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
				state.AddRange(t.GetFields(flags).Select(f => f.Name + "=" + Text(f.GetValue(c))));
				// Indexers are skipped because they need arguments; a getter that throws ends the
				// whole listing through Run's catch.
				state.AddRange(t.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + "=" + Text(p.GetValue(c))));
			}
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", state));
		}
	}

	/// <summary>
	/// Case order matters: a string and a map are both IEnumerable, so they are tested before the
	/// list case; an Object prints its name, or null when its bool test fails.
	/// </summary>
	static string Text(object value)
	{
		switch (value)
		{
			case null:
				return "null";
			case UnityEngine.Object o:
				return o ? o.name : "null";
			case GUIStyle style:
				return style.name;
			case string s:
				return s;
			case IDictionary map:
				return "{" + string.Join(", ", map.Keys.Cast<object>().Select(k => k + "=" + Text(map[k]))) + "}";
			case IEnumerable list:
				return "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]";
			case IFormattable number:
				return number.ToString(null, CultureInfo.InvariantCulture);
			default:
				return value.ToString();
		}
	}
}
