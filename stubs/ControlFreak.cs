// Stand-in for Control Freak's CFInput, the touch controls' input: the axes and buttons that the
// host's typed input sets. A button's down or up is seen in the one frame after the change.
using System.Collections.Generic;
using UnityEngine;

public static class CFInput
{
	static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
	static readonly Dictionary<string, (bool held, int frame)> buttons = new Dictionary<string, (bool, int)>();

	public static void SetAxis(string name, float value)
	{
		axes[name] = value;
	}

	public static void SetButton(string name, bool held)
	{
		if (GetButton(name) != held)
		{
			buttons[name] = (held, Time.frameCount + 1);
		}
	}

	public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0f;
	public static bool GetButton(string name) => buttons.TryGetValue(name, out var b) && b.held;
	public static bool GetButtonDown(string name) => buttons.TryGetValue(name, out var b) && b.held && b.frame == Time.frameCount;
	public static bool GetButtonUp(string name) => buttons.TryGetValue(name, out var b) && !b.held && b.frame == Time.frameCount;

	internal static void Clear()
	{
		axes.Clear();
		buttons.Clear();
	}
}
