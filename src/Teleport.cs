/*
 * When this object enters a trigger tagged teleport or teleport1, it plays pickSound and moves to
 * target or target1 respectively. A collider has one tag, so a single entry causes at most one
 * move.
 */
using UnityEngine;

[System.Serializable]
public class Teleport : MonoBehaviour
{
	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "teleport")
		{
			audioEnter.audio.clip = pickSound;
			audioEnter.Play();
			transform.position = target.position;
		}
		if (col.gameObject.tag == "teleport1")
		{
			audioEnter.audio.clip = pickSound;
			audioEnter.Play();
			transform.position = target1.position;
		}
	}

	public virtual void Main()
	{
	}

	public Transform target;
	public Transform target1;
	public AudioClip pickSound;
	public AudioSource audioEnter;
}
