/*
 * On pickup, activates thisObjects, then destroys thisObject immediately within the same call.
 */
using UnityEngine;

[System.Serializable]
public class ck : MonoBehaviour
{
	public virtual void pickup()
	{
		thisObjects.active = true;
		Object.DestroyImmediate(thisObject);
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject thisObjects;
}
