/*
 * When this object starts, sets the NewLevel6Save player preference to 1.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevel6 : MonoBehaviour
{
    public virtual void Start() {
		PlayerPrefs.SetInt("NewLevel6Save",1);
	}
    public virtual void Main() { }
}
