/*
 * Checkpoint pickup: plays pickSound through audioEnter, shows Zapiska and hides thisObject, then
 * saves a checkpoint.
 */
using UnityEngine;

[System.Serializable]
public class ARSave : MonoBehaviour
{
	public virtual void pickup()
	{
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		Zapiska.active = true;
		thisObject.active = false;
		// This runs last, so the checkpoint is taken after the changes above.
		LevelSerializer.Checkpoint();
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GameObject Zapiska;
	public AudioClip pickSound;
	public AudioSource audioEnter;
}
