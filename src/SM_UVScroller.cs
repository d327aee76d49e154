/*
 * Scrolls the main texture of one material slot by adding to its offsets each frame at speedX and
 * speedY units per second. The defaults give a vertical scroll only, at 0.5 per second.
 */
using UnityEngine;

[System.Serializable]
public class SM_UVScroller : MonoBehaviour
{
	public int targetMaterialSlot;
	public float speedY;
	public float speedX;
	private float timeWentX;
	private float timeWentY;

	public SM_UVScroller()
	{
		speedY = 0.5f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		timeWentY = timeWentY + (Time.deltaTime * speedY);
		timeWentX = timeWentX + (Time.deltaTime * speedX);
		// targetMaterialSlot must be a valid index into renderer.materials.
		renderer.materials[targetMaterialSlot].SetTextureOffset("_MainTex", new Vector2(timeWentX, timeWentY));
	}

	public virtual void Main()
	{
	}
}
