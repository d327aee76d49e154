/*
 * On pickup, activates thisObjectDoor1 and thisObjectDoor2 and deactivates thisObjectDoor3.
 * Destroying thisObject immediately is the last step.
 */
using UnityEngine;

[System.Serializable]
public class DoorOpenLevel2 : MonoBehaviour
{
	public virtual void pickup()
	{
		thisObjectDoor1.active = true;
		thisObjectDoor2.active = true;
		thisObjectDoor3.active = false;
		Object.DestroyImmediate(thisObject);
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject thisObjectDoor1;
	public GameObject thisObjectDoor2;
	public GameObject thisObjectDoor3;
}
