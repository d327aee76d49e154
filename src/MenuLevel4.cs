/*
 * When this object starts, sets the NewLevel4Save player preference to 1.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevel4 : MonoBehaviour
{
    public virtual void Start() {
		PlayerPrefs.SetInt("NewLevel4Save",1);
	}
    public virtual void Main() { }
}
