/*
 * Artefact pickup with no distance check: plays pickSound, decrements ArtefactCounter.mainCount,
 * shows Zapiska (hidden at start) and deactivates thisObject rather than destroying it.
 */
using UnityEngine;

[System.Serializable]
public class ArtefactPickerr : MonoBehaviour
{
	public virtual void Start()
	{
		Zapiska.active = false;
	}

	public virtual void pickup()
	{
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		ArtefactCounter.mainCount--;
		Zapiska.active = true;
		thisObject.active = false;
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject Zapiska;
	public AudioClip pickSound;
	public AudioSource audioEnter;
}
