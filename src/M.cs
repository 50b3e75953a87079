using UnityEngine;

/// <summary>
/// Holds no behaviour. Unity still calls its empty Update each frame while it is enabled.
/// </summary>
public class M : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
