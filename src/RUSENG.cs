/*
 * Activates one of two objects by the stored NewLengiu value: 1 shows thisObjectRU, 2 shows
 * thisObjectENG, and other values change nothing.
 */
using UnityEngine;

[System.Serializable]
public class RUSENG : MonoBehaviour
{
    public GameObject thisObjectENG;
    public GameObject thisObjectRU;
	public virtual void Start() {
        if (PlayerPrefs.GetInt("NewLengiu")==1){
			thisObjectENG.active	=	false;
			thisObjectRU.active	=	true;
		}
		
		if (PlayerPrefs.GetInt("NewLengiu")==2){
			thisObjectENG.active	=	true;
			thisObjectRU.active	=	false;
		}
		
	}
    public virtual void Main() { }
}
