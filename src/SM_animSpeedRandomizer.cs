/*
 * On start, sets the default animation clip's playback speed to a random float between minSpeed
 * and maxSpeed, 0.7 and 1.5 unless changed.
 */
using UnityEngine;

[System.Serializable]
public class SM_animSpeedRandomizer : MonoBehaviour
{
	public float minSpeed;
	public float maxSpeed;

	public SM_animSpeedRandomizer()
	{
		minSpeed = 0.7f;
		maxSpeed = 1.5f;
	}

	public virtual void Start()
	{
		animation[animation.clip.name].speed = Random.Range(minSpeed, maxSpeed);
	}

	public virtual void Main()
	{
	}
}
