/*
 * Two small components: CurrentSceneGUI shows the loaded scene's name, and MoveToNewScene loads
 * levelToLoad once DialogUI.ended is true and the name is not empty.
 */
using System;
using UnityEngine;

[Serializable]
public class CurrentSceneGUI : MonoBehaviour
{
    public virtual void OnGUI()
    {
        GUILayout.Label((" Current Loaded Scene: " + Application.loadedLevelName));
    }
}

[Serializable]
public class MoveToNewScene : MonoBehaviour
{
    // Level To Load:
    public string levelToLoad;
    
    public virtual void FixedUpdate()
    {
        // If Dialog Is Ended, Load New Level
        if (((typeof(DialogUI)) != null) && (DialogUI.ended && (this.levelToLoad != string.Empty)))
        {
            Application.LoadLevel(this.levelToLoad);
        }
    }
}
