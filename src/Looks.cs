/*
 * Every frame, rotates this object so its forward axis points at playerTarget.
 */
using UnityEngine;

[System.Serializable]
public class Looks : MonoBehaviour
{
	public virtual void Update()
	{
		transform.LookAt(playerTarget);
	}

	public virtual void Main()
	{
	}

	public Transform playerTarget;
}
