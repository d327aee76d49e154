/*
 * Steers this rigidbody through the Waypoint transforms while the Player-tagged object is within
 * distance; otherwise it stops and faces the player.
 */
using UnityEngine;

[System.Serializable]
public class oneWayPoint1 : MonoBehaviour
{
	public	Transform[]	Waypoint;
	public	float	speed	=	4.0f;
    private int currentWaypoint;
	public	bool	loop	=	true;
	public	float	distance	=	5.0f;
	private	Transform	player;
	public virtual void Awake() {
		// Slot 0 becomes this object's own transform, so it is reached at once.
		Waypoint[0]=transform;
	}
	public virtual void Start() {
		player	=	GameObject.FindWithTag("Player").transform;
	}
	public virtual void Update() {
	
	    float d = Vector3.Distance(player.position, transform.position);
		// Rounds the distance; 5.4 becomes 5, which still counts as within 5.
		d = System.Convert.ToInt32(d);
	
		Vector3	difference;
		Vector3	waypoint	=	Vector3.zero;
		Vector3	vel	=	Vector3.zero;
		if (currentWaypoint < Waypoint.Length){
			waypoint	=	Waypoint[currentWaypoint].position;
			difference	=	waypoint	-	transform.position;
			vel	=	rigidbody.velocity;
			// Within one unit, it advances and keeps its current velocity this frame.
			if (difference.magnitude	<	1)
				currentWaypoint++;
			else
				vel	=	difference.normalized	*	speed;
		}
	
		else if	(loop)
			currentWaypoint	=	0;
		else
			vel	=	Vector3.zero;	//	exit
	
	
		rigidbody.velocity	=	vel;
	
		if (d	<=	distance) {
		    rigidbody.velocity	=	vel;
		    transform.LookAt(waypoint);
			animation.CrossFade("fly");
		}
		if (d	> distance) {
			transform.LookAt(player);
		    rigidbody.velocity	=	Vector3.zero;
			animation.CrossFade("fly");
		}
     }
    public virtual void Main() { }
}
