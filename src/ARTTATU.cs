/*
 * On pickup, activates thisObjects and thisObjects1, then destroys thisObject immediately, within
 * the same call.
 */
using UnityEngine;

[System.Serializable]
public class ARTTATU : MonoBehaviour
{
	public virtual void pickup()
	{
		thisObjects.active = true;
		thisObjects1.active = true;
		Object.DestroyImmediate(thisObject);
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject thisObjects;
	public GameObject thisObjects1;
}
