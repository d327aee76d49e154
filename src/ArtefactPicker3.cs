/*
 * Collectible artefact: a click within reach plays pickSound, lowers ArtefactCounter.mainCount,
 * shows the Zapiska texture hidden at start, and destroys thisObject.
 */
using UnityEngine;

[System.Serializable]
public class ArtefactPicker3 : MonoBehaviour
{
	public virtual void Start()
	{
		Zapiska.active = false;
	}

	public virtual void OnMouseDown()
	{
		var player = GameObject.Find("Player");
		// Reach means under 2 units from the object named Player, measured from this transform.
		if (Vector3.Distance(transform.position, player.transform.position) < 2) pickup();
	}

	public virtual void pickup()
	{
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		ArtefactCounter.mainCount--;
		Zapiska.active = true;
		Object.DestroyImmediate(thisObject);
	}

	public virtual void Main()
	{
	}

	public GameObject thisObject;
	public GUITexture Zapiska;
	public AudioClip pickSound;
	public AudioSource audioEnter;
}
