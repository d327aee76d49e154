/*
 * Maps number keys 1 to 9 to calls on the static DialogUI API, so each call can be tried in play
 * mode, and OnGUI lists the keys on screen. Two calls take the dialogToInstantiate prefab and two
 * take the dialogToPlay controller. Keys 5 to 8 write and read one token named PlayerName, and the
 * values read back are stored in the public fields.
 */
using System;
using UnityEngine;

[Serializable]
public class API_Usage : MonoBehaviour
{
    public GameObject dialogToInstantiate;
    
    public DialogController dialogToPlay;
    
    public string tokenValueAsString;
    
    public float tokenValueAsFloat;
    
    public virtual void Update()
    {
        // The else-if chain handles at most one key per frame. If several number keys are released
        // in the same frame, the lowest number wins.
        if (Input.GetKeyUp("1"))
        {
            print("1 - Instantiate Auto-Play Dialog NOW");
            DialogUI.API_CreateDialogNow(dialogToInstantiate);
        }
        else if (Input.GetKeyUp("2"))
        {
            print("2 - Instantiate Auto-Play Dialog when DialogUI is ready ..");
            DialogUI.API_CreateDialog(dialogToInstantiate);
        }
        else if (Input.GetKeyUp("3"))
        {
            print("3 - Play Triggered Dialog NOW");
            DialogUI.API_PlayDialogNow(dialogToPlay);
        }
        else if (Input.GetKeyUp("4"))
        {
            print("4 - Trigger A Dialog when DialogUI is ready ..");
            DialogUI.API_PlayDialog(dialogToPlay);
        }
        else if (Input.GetKeyUp("5"))
        {
            print("5 - Set Token With String");
            DialogUI.API_SetToken("PlayerName", "The Player's Name");
        }
        else if (Input.GetKeyUp("6"))
        {
            print("6 - Set Token With float");
            // Writes a float to the same PlayerName token that key 5 sets to a string, so keys 7
            // and 8 can read one token back in either form.
            DialogUI.API_SetToken("PlayerName", 5f);
        }
        else if (Input.GetKeyUp("7"))
        {
            print("7 - Get Token As A String");
            tokenValueAsString = DialogUI.API_GetTokenAsString("PlayerName");
        }
        else if (Input.GetKeyUp("8"))
        {
            print("8 - Get Token As A float");
            tokenValueAsFloat = DialogUI.API_GetTokenAsFloat("PlayerName");
        }
        else if (Input.GetKeyUp("9"))
        {
            print("9 - Stop All Dialogs");
            DialogUI.API_StopAllDialogs();
        }
    }
    
    public virtual void OnGUI()
    {
        GUI.Label(new Rect(16, 16, 500, 400), "Press 1 to instantiate a new Autoplay Dialog NOW\nPress 2 to instantiate a new Autoplay Dialog when DialogUI is ready\nPress 3 to play a triggered Dialog NOW\nPress 4 to play a triggered Dialog when the DialogUI is ready\nPress 5 to set a token with a string\nPress 6 to set a token with a float\nPress 7 to get A token as a string\nPress 8 to get a token as a float\nPress 9 to stop all dialogs");
    }
}
