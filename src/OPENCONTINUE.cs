/*
 * When this object starts, sets NewContinue to 1, which Continue reads to allow continuing.
 */
using UnityEngine;

[System.Serializable]
public class OPENCONTINUE : MonoBehaviour
{
    public virtual void Start() {
		PlayerPrefs.SetInt("NewContinue",1);
	}
    public virtual void Main() { }
}
