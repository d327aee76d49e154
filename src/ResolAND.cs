/*
 * Builds a "WIDTHxHEIGHT" key from the current display mode and maps six known sizes to a
 * fullscreen resolution at 30. Anything else falls back to 1280x800.
 */
using UnityEngine;

[System.Serializable]
public class ResolAND : MonoBehaviour
{
	public virtual void Main()
	{
		rez = (Screen.currentResolution.width + "x") + Screen.currentResolution.height;
		// For example, a 1920x1080 display gives "1920x1080" and is set to 960x540.
		if (object.Equals(rez, "2048x1536")) Screen.SetResolution(1152, 864, true, 30);
		else if (object.Equals(rez, "1920x1080")) Screen.SetResolution(960, 540, true, 30);
		else if (object.Equals(rez, "1136x640")) Screen.SetResolution(1136, 640, true, 30);
		else if (object.Equals(rez, "1024x768")) Screen.SetResolution(1024, 768, true, 30);
		else if (object.Equals(rez, "960x640")) Screen.SetResolution(960, 640, true, 30);
		else if (object.Equals(rez, "480x320")) Screen.SetResolution(480, 320, true, 30);
		else Screen.SetResolution(1280, 800, true, 30);
	}

	public object rez;
}
