/*
 * On pickup, activates Barer and KnigaGUI and deactivates thisObject rather than destroying it, so
 * it can be reactivated later.
 */
using UnityEngine;

[System.Serializable]
public class ArtefactPicker1 : MonoBehaviour
{
	public virtual void pickup()
	{
		Barer.active = true;
		KnigaGUI.active = true;
		thisObject.active = false;
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject Barer;
	public GameObject KnigaGUI;
}
