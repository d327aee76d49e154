/*
 * When this object starts, sets the NewLevel3Save player preference to 1.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevel3 : MonoBehaviour
{
    public virtual void Start() {
		PlayerPrefs.SetInt("NewLevel3Save",1);
	}
    public virtual void Main() { }
}
