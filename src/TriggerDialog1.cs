/*
 * Plays dialog when a collider tagged Player enters this trigger; other colliders are ignored.
 */
using UnityEngine;

[System.Serializable]
public class TriggerDialog1 : MonoBehaviour
{
	public DialogController dialog;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Player") dialog.Play();
	}

	public virtual void Main()
	{
	}
}
