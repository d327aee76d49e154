/*
 * Shows a three-step on-screen panel for token save slots while DialogUI.ended is true. The slot
 * buttons set DialogUI's token save prefix and keep currentSaveSlot as a matching label. The next
 * rows instantiate assigned dialog prefabs that set tokens or save, load or delete them. In the
 * editor only, a last row calls the matching DialogUI API methods directly.
 */
using System;
using UnityEngine;

[Serializable]
public class TokenFileManagementDemo : MonoBehaviour
{
    /// <summary>
    /// Used for the label and log messages. Each slot button sets it together with the prefix so
    /// that the two stay in step.
    /// </summary>
    public string currentSaveSlot;
    
    public GameObject set123;
    
    public GameObject setABC;
    
    public GameObject setXYZ;
    
    public GameObject save;
    
    public GameObject load;
    
    public GameObject delete;
    
    public TokenFileManagementDemo()
    {
        this.currentSaveSlot = "SAVE SLOT 1";
    }
    
    public virtual void Start()
    {
        // Matches the constructor's default label, so the first display agrees with the active
        // prefix.
        DialogUI.API_SetTokenSavePrefix("SAVE SLOT 1");
    }
    
    public virtual void OnGUI()
    {
        // While a dialog runs nothing is drawn, so none of these buttons can start a second dialog
        // on top of it.
        if ((((typeof(DialogUI)) != null) && DialogUI.ended))
        {
            GUILayout.Label((" 1) Set Save Slot - Current Save Prefix = " + currentSaveSlot));
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("Save Slot 1"))
            {
                DialogUI.API_SetTokenSavePrefix("SAVE SLOT 1");
                currentSaveSlot = "SAVE SLOT 1";
            }
            if (GUILayout.Button("Save Slot 2"))
            {
                DialogUI.API_SetTokenSavePrefix("SAVE SLOT 2");
                currentSaveSlot = "SAVE SLOT 2";
            }
            if (GUILayout.Button("Save Slot 3"))
            {
                DialogUI.API_SetTokenSavePrefix("SAVE SLOT 3");
                currentSaveSlot = "SAVE SLOT 3";
            }
            GUILayout.EndHorizontal();
            GUILayout.Space(32);
            GUILayout.Label(" 2) Apply Values To Tokens:");
            GUILayout.BeginHorizontal();
            // GUILayout.Button comes first in each condition, so the button is drawn every frame
            // even when its prefab is unassigned. The null check only stops the click from acting.
            if ((GUILayout.Button("Set Tokens To 123") && !(set123 == null)))
            {
                DialogUI.API_CreateDialogNow(set123);
            }
            if ((GUILayout.Button("Set Tokens To ABC") && !(setABC == null)))
            {
                DialogUI.API_CreateDialogNow(setABC);
            }
            if ((GUILayout.Button("Set Tokens To XYZ") && !(setXYZ == null)))
            {
                DialogUI.API_CreateDialogNow(setXYZ);
            }
            GUILayout.EndHorizontal();
            GUILayout.Space(32);
            GUILayout.Label(" 3) File Management (Using Dialogs)");
            GUILayout.BeginHorizontal();
            if ((GUILayout.Button("Save Tokens To Slot") && !(save == null)))
            {
                DialogUI.API_CreateDialogNow(save);
            }
            if ((GUILayout.Button("Load Tokens From Slot") && !(load == null)))
            {
                DialogUI.API_CreateDialogNow(load);
            }
            if ((GUILayout.Button("Delete Tokens From Slot") && !(delete == null)))
            {
                DialogUI.API_CreateDialogNow(delete);
            }
            GUILayout.EndHorizontal();
            GUILayout.Space(32);
            // These direct API buttons are drawn only when running in the editor; builds offer
            // just the dialog-based row.
            if (Application.isEditor)
            {
                GUILayout.Label(" 3) File Management (Using The API)");
                GUILayout.BeginHorizontal();
                if (GUILayout.Button("Save Tokens To Slot"))
                {
                    Debug.Log(("Saving Tokens To Slot: " + currentSaveSlot));
                    DialogUI.API_SaveTokensToDisk();
                }
                if (GUILayout.Button("Load Tokens From Slot"))
                {
                    Debug.Log(("Loading Tokens From Slot: " + currentSaveSlot));
                    DialogUI.API_LoadTokensFromDisk();
                }
                if (GUILayout.Button("Delete Tokens From Slot"))
                {
                    Debug.Log(("Deleting Tokens From Slot: " + currentSaveSlot));
                    DialogUI.API_DeleteTokensFromDisk();
                }
                GUILayout.EndHorizontal();
            }
        }
    }
}
