/*
 * On pickup, swaps four door objects, activating thisObjectDoor1 and thisObjectDoor2 and
 * deactivating thisObjectDoor3 and thisObjectDoor4. It also activates thisObjects, then destroys
 * thisObject immediately.
 */
using UnityEngine;

[System.Serializable]
public class DoorOpenLevel1 : MonoBehaviour
{
	public virtual void pickup()
	{
		thisObjectDoor1.active = true;
		thisObjectDoor2.active = true;
		thisObjectDoor3.active = false;
		thisObjectDoor4.active = false;
		thisObjects.active = true;
		Object.DestroyImmediate(thisObject);
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject thisObjects;
	public GameObject thisObjectDoor1;
	public GameObject thisObjectDoor2;
	public GameObject thisObjectDoor3;
	public GameObject thisObjectDoor4;
}
