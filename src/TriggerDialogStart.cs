/*
 * Switches Ricar's animation by whether the player is inside this trigger: RC1 on entry, together
 * with the dialog, and RC2 on exit. Both handlers return early for any collider not tagged Player.
 */
using UnityEngine;

[System.Serializable]
public class TriggerDialogStart : MonoBehaviour
{
	public DialogController dialog;
	public Transform playerTarget;
	public GameObject cel;
	public GameObject Ricar;
	public AnimationClip RC1;
	public AnimationClip RC2;

	public virtual void OnTriggerEnter(Collider other)
	{
		// Only the player turns cel toward playerTarget, plays the dialog and RC1.
		if (other.collider.tag != "Player") return;
		cel.transform.LookAt(playerTarget);
		dialog.Play();
		// Setting the clip first makes the parameterless Play() start RC1; exit does the same with
		// RC2.
		Ricar.animation.clip = RC1;
		Ricar.animation.Play();
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.collider.tag != "Player") return;
		Ricar.animation.clip = RC2;
		Ricar.animation.Play();
	}

	public virtual void Main()
	{
	}
}
