/*
 * Draws a red radius-1 sphere at this object in the editor.
 */
using UnityEngine;

public class DrawGizmozz1 : MonoBehaviour {
	
void OnDrawGizmos () {
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(transform.position, 1);
}
}
