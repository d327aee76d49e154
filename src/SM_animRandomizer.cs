/*
 * On start, plays a random clip from animList at a random speed in minSpeed..maxSpeed.
 */
using UnityEngine;

[System.Serializable]
public class SM_animRandomizer : MonoBehaviour
{
	public AnimationClip[] animList;
	public AnimationClip actualAnim;
	public float minSpeed;
	public float maxSpeed;

	public SM_animRandomizer()
	{
		minSpeed = 0.7f;
		maxSpeed = 1.5f;
	}

	public virtual void Start()
	{
		// The int Range excludes its max, so index is 0..Length-1; an empty animList throws on the
		// next line.
		var index = Random.Range(0, animList.Length);
		actualAnim = animList[index];
		animation.Play(actualAnim.name);
		animation[actualAnim.name].speed = Random.Range(minSpeed, maxSpeed);
	}

	public virtual void Main()
	{
	}
}
