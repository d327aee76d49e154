/*
 * A mouse click on this object's collider loads the Continue scene.
 */
using UnityEngine;

[System.Serializable]
public class DeadContinue : MonoBehaviour
{
	public virtual void OnMouseDown() {
		Application.LoadLevel("Continue");
	}
    public virtual void Main() { }
}
