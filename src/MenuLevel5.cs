/*
 * When this object starts, sets the NewLevel5Save player preference to 1.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevel5 : MonoBehaviour
{
    public virtual void Start() {
		PlayerPrefs.SetInt("NewLevel5Save",1);
	}
    public virtual void Main() { }
}
