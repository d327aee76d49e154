/*
 * On pickup, hides thisObjects and thisObjects2, shows thisObjects1, then destroys thisObject
 * immediately as the last step.
 */
using UnityEngine;

[System.Serializable]
public class ART : MonoBehaviour
{
	public virtual void pickup()
	{
		thisObjects.active = false;
		thisObjects2.active = false;
		thisObjects1.active = true;
		Object.DestroyImmediate(thisObject);
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject thisObjects;
	public GameObject thisObjects1;
	public GameObject thisObjects2;
}
