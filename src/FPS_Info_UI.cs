/*
 * Draws a fixed block of controls help near the top-right corner with a drop shadow. The text is
 * drawn once in half-transparent black, then again one pixel up and to the left in white.
 */
using System;
using UnityEngine;

[Serializable]
public class FPS_Info_UI : MonoBehaviour
{
    public virtual void OnGUI()
    {
        Rect position = new Rect((Screen.width - 230), 30, 220, 400);
        GUI.color = Color.black;
        Color color = GUI.color;
        color.a = 0.5f;
        GUI.color = color;
        string text = "FPS DEMO INFO \n" + "Use Arrows / WASD eys to move \n" + "Use mouse To look around \n" + "Left click to talk to characters \n\n" + "WEBPLAYER \n" + "If movement is not working, right\nclick and go full-screen! \n";
        
        // Draw a shadow:
        GUI.Label(position, text);
        position.x -= 1;
        position.y -= 1;
        GUI.color = Color.white;
        
        // Draw text on top:
        GUI.Label(position, text);
    }
}
