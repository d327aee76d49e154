/*
 * The first click activates ev and clears dclosed, so later clicks do nothing.
 */
using UnityEngine;

[System.Serializable]
public class LoadAbout : MonoBehaviour
{
    public GameObject ev;
    public bool dclosed = true;
	public virtual void OnMouseDown() {
		if (dclosed)
			Open();
		
			
	}
    public virtual void Open()
    {
		dclosed = false;
		ev.active	=	true;
	}
    public virtual void Main() { }
}
