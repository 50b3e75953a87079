// Stand-in for the KGF toolkit (the map and its custom GUI panels): its base object and the
// interface a custom GUI panel implements. Nothing is drawn.
using UnityEngine;

public class KGFObject : MonoBehaviour { }

public interface KGFICustomGUI
{
	string GetName();
	string GetHeaderName();
	Texture2D GetIcon();
	void Render();
}
