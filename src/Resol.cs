/*
 * Sets a fullscreen resolution, with 30 as the preferred refresh rate, chosen from the iOS device
 * generation. The checks are separate ifs, but a device reports one generation, so at most one
 * SetResolution call runs. Any generation not listed keeps its current resolution.
 */
using UnityEngine;

[System.Serializable]
public class Resol : MonoBehaviour
{
	public virtual void Main()
	{
		// Generations that share a size each get their own line, for example iPhone 5, 5C and 5S
		// all get 1136x640.
		if (iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen) Screen.SetResolution(852, 480, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone4) Screen.SetResolution(640, 480, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone4S) Screen.SetResolution(640, 480, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone5) Screen.SetResolution(1136, 640, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone5C) Screen.SetResolution(1136, 640, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPhone5S) Screen.SetResolution(1136, 640, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen) Screen.SetResolution(768, 576, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen) Screen.SetResolution(768, 576, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPad3Gen) Screen.SetResolution(1024, 768, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPad4Gen) Screen.SetResolution(1152, 864, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPadMini2Gen) Screen.SetResolution(1152, 864, true, 30);
		if (iPhoneSettings.generation == iPhoneGeneration.iPad5Gen) Screen.SetResolution(1400, 1050, true, 30);
	}
}
