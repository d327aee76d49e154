/*
 * A mouse click on this object's collider loads the selectlevel2 scene.
 */
using UnityEngine;

[System.Serializable]
public class LoadChapters : MonoBehaviour
{
	public virtual void OnMouseDown() {
		Application.LoadLevel("selectlevel2");
	}
    public virtual void Main() { }
}
