/*
 * A mouse click on this object's collider loads the MainMenu scene.
 */
using UnityEngine;

[System.Serializable]
public class DedMainMenu : MonoBehaviour
{
	public virtual void OnMouseDown() {
		Application.LoadLevel("MainMenu");
	}
    public virtual void Main() { }
}
