/*
 * Instantiates theDialog prefab when a key is held within 2 units of player, after the first
 * second of the level, while DialogUI.ended is true. Delay then blocks repeats for 2 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ProximityExample : MonoBehaviour
{
    public GameObject theDialog;
    
    public Transform player;
    
    /// <summary>
    /// Delay sets this to true for two seconds so that a held key cannot spawn a dialog every
    /// physics step.
    /// </summary>
    private bool delay;
    
    public virtual void FixedUpdate()
    {
        if ((((!(Time.timeSinceLevelLoad <= 1)) && (!(Vector3.Distance(player.position, transform.position) >= 2))) && DialogUI.ended) && ((Input.anyKey && !(this.delay))))
        {
            Instantiate(theDialog);
            StartCoroutine_Auto(Delay());
        }
    }
    
    public virtual IEnumerator Delay()
    {
        this.delay = true;
        yield return new WaitForSeconds(2);
        this.delay = false;
    }
    
    public virtual void OnGUI()
    {
        Rect r = new Rect(32, 32, 800, 64);
        GUI.Label(r, ("Click on any button to launch a Dialog based on the proximity of the cubes. \n" + ("Info: Current Proximity = " + Vector3.Distance(player.position, transform.position).ToString())) + " ( Within range! )");
    }
}
