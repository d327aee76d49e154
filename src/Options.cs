/*
 * A mouse click on this object's collider loads the Options scene.
 */
using UnityEngine;

[System.Serializable]
public class Options : MonoBehaviour
{
	public virtual void OnMouseDown() {
		Application.LoadLevel("Options");
	}
    public virtual void Main() { }
}
