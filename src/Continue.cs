/*
 * Shows one of two objects by the stored NewContinue flag, and on mouse release loads the Continue
 * scene only when it is 1.
 */
using UnityEngine;

[System.Serializable]
public class Continue : MonoBehaviour
{
    public GameObject thisObjectON;
    public GameObject thisObjectOFF;
	public virtual void Start() {
        if (PlayerPrefs.GetInt("NewContinue")==0){
			thisObjectON.active	=	false;
			thisObjectOFF.active	=	true;
		}
		
		// Values other than 0 or 1 leave both objects unchanged.
		if (PlayerPrefs.GetInt("NewContinue")==1){
			thisObjectON.active	=	true;
			thisObjectOFF.active	=	false;
		}
		
	}
    public virtual void OnMouseUp()
    {
		if (PlayerPrefs.GetInt("NewContinue")==1){
			Application.LoadLevel("Continue");
		}
	
	
	}
    public virtual void Main() { }
}
