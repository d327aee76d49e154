/*
 * When this object starts, sets the NewLevel2Save player preference to 1.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevel2 : MonoBehaviour
{
    public virtual void Start() {
		PlayerPrefs.SetInt("NewLevel2Save",1);
	}
    public virtual void Main() { }
}
