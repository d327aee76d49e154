/*
 * Draws white gizmo lines joining consecutive waypoints in array order.
 */
using UnityEngine;

[System.Serializable]
public class WayPointGizmo : MonoBehaviour
{
	public Transform[] waypoints;
	public virtual void OnDrawGizmos() {
		Gizmos.color	=	Color.white;
		for	(int i = 0;	i	<	waypoints.Length;	i++) {
			Vector3	p1	=	waypoints[i].position;
			// Index 0 has no predecessor, so n waypoints give n-1 lines.
			if	(i	>	0) {
				Vector3	p2	=	waypoints[i -	1].position;
				Gizmos.DrawLine(p2,	p1);
			}
		}
	}
    public virtual void Main() { }
}
