/*
 * Turns the shared static mainCount, which artefact pickups decrement, into one-time events
 * checked every frame. At 4, 2 and 1 a monster wave object is activated, and at 0 Exite is shown
 * and finalSound plays. At 3 only the flag is cleared. Each mainCountN flag starts true and is
 * cleared when its value is seen.
 */
using UnityEngine;

[System.Serializable]
public class ArtefactCounter : MonoBehaviour
{
	static public int mainCount = 5;
	public bool mainCount4;
	public bool mainCount3;
	public bool mainCount2;
	public bool mainCount1;
	public bool mainCount0;

	public ArtefactCounter()
	{
		mainCount4 = true;
		mainCount3 = true;
		mainCount2 = true;
		mainCount1 = true;
		mainCount0 = true;
	}

	public virtual void Start()
	{
		// mainCount is static, so it is reset here every time a counter starts.
		mainCount = 5;
	}

	public virtual void Update()
	{
		if ((mainCount == 4) && mainCount4)
		{
			MonstrVolna1.active = true;
			mainCount4 = false;
		}
		if ((mainCount == 3) && mainCount3)
		{
			mainCount3 = false;
		}
		if ((mainCount == 2) && mainCount2)
		{
			MonstrVolna2.active = true;
			mainCount2 = false;
		}
		if ((mainCount == 1) && mainCount1)
		{
			MonstrVolna3.active = true;
			mainCount1 = false;
		}
		if ((mainCount == 0) && mainCount0)
		{
			Exite.active = true;
			audioEnter.audio.clip = finalSound;
			audioEnter.Play();
			mainCount0 = false;
		}
	}

	public virtual void Main()
	{
	}

	public GameObject MonstrVolna1;
	public GameObject MonstrVolna2;
	public GameObject MonstrVolna3;
	public GameObject Exite;
	public AudioClip finalSound;
	public AudioSource audioEnter;
}
