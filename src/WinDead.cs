/*
 * Enables camera cr for 27 seconds after Start. Then live() disables it through dead(), which also
 * activates cr1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WinDead : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		cr.active = true;
		yield return new WaitForSeconds(27);
		live();
	}

	public virtual void live()
	{
		cr.active = false;
		dead();
	}

	public virtual void dead()
	{
		cr.active = false;
		cr1.active = true;
	}

	public virtual void Main()
	{
	}

	public Camera cr;
	public GameObject cr1;
}
