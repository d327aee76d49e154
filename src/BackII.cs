/*
 * A mouse click on this object's collider loads the selectlevel scene.
 */
using UnityEngine;

[System.Serializable]
public class BackII : MonoBehaviour
{
	public virtual void OnMouseDown() {
		Application.LoadLevel("selectlevel");
	}
    public virtual void Main() { }
}
