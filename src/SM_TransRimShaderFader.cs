/*
 * Lowers the material's _AllPower from startStr at speed*startStr per second. The defaults, 2 and
 * 3, give a drop of 6 per second, which reaches 0 after a third of a second.
 */
using UnityEngine;

[System.Serializable]
public class SM_TransRimShaderFader : MonoBehaviour
{
	public float startStr;
	public float speed;
	private float timeGoes;
	private float currStr;

	public SM_TransRimShaderFader()
	{
		startStr = 2;
		speed = 3;
	}

	public virtual void Update()
	{
		timeGoes = timeGoes + ((Time.deltaTime * speed) * startStr);
		currStr = startStr - timeGoes;
		renderer.material.SetFloat("_AllPower", currStr);
	}

	public virtual void Main()
	{
	}
}
