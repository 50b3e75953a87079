/*
 * Supplies a fixed name and header label, no icon, and draws nothing when rendered.
 */
using UnityEngine;

public class KGFCustomGUITutorial : KGFObject, KGFICustomGUI
{
	public string GetName() { return "KGFCustomGUITutorial"; }
	public string GetHeaderName() { return "Custom GUI Tutorial"; }
	public Texture2D GetIcon() { return null; }

	public void Render() { }
}
