/*
 * On pickup, activates thisObjects and changes nothing else.
 */
using UnityEngine;

[System.Serializable]
public class ART1 : MonoBehaviour
{
	public virtual void pickup()
	{
		thisObjects.active = true;
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject thisObjects;
}
