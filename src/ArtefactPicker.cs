/*
 * On pickup, activates thisObjects and the Wave object, then destroys thisObject immediately,
 * after both activations.
 */
using UnityEngine;

[System.Serializable]
public class ArtefactPicker : MonoBehaviour
{
	public virtual void pickup()
	{
		thisObjects.active = true;
		Wave.active = true;
		Object.DestroyImmediate(thisObject);
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject Wave;
	public GameObject thisObjects;
}
