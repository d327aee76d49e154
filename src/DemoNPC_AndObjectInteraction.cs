/*
 * Lets a scene object start a dialog when the player is close to it, facing it, and releases the
 * left mouse button while DialogUI.ended is true. Start looks up the object named Player once.
 * Update then optionally turns this object toward the player, sets canTriggerDialog and fades
 * uiFade up or down. OnGUI draws messageIcon using uiFade as its alpha.
 */
using System;
using UnityEngine;

[Serializable]
public class DemoNPC_AndObjectInteraction : MonoBehaviour
{
    private Transform player;
    
    // ///////////////////////////////////////////////
    // PLAYER CHECK SETTINGS
    public float proximity;
    
    public bool autofacePlayer;
    
    // ///////////////////////////////////////////////
    // DIALOG SETTINGS
    public DialogController dialogToTrigger;
    
    // ///////////////////////////////////////////////
    // TRIGGER MESSAGE SETTINGS
    public Texture2D messageIcon;
    
    private bool canTriggerDialog;
    
    private float uiFade;
    
    /// <summary>
    /// Sets the default range of 2 units; a value saved in the inspector replaces it when Unity
    /// deserializes the component.
    /// </summary>
    public DemoNPC_AndObjectInteraction()
    {
        this.proximity = 2;
    }
    
    public virtual void Start()
    {
        if ((GameObject.Find("Player") != null))
        {
            player = GameObject.Find("Player").transform;
        }
    }
    
    /// <summary>
    /// Measures the angle between the player's forward direction and the direction from the player
    /// to this object, so the result is true only inside a 20 degree cone in front of the player.
    /// </summary>
    public virtual bool IsFacingMe(Transform target)
    {
        Vector3 toMe = (transform.position - player.position);
        Vector3 facing = player.forward;
        float angle = Vector3.Angle(toMe, facing);
        return angle < 20;
    }
    
    public virtual void Update()
    {
        if (!(player == null))
        {
            // ///////////////////////////////
            // PLAYER CHECK
            if (this.autofacePlayer)
            {
                transform.LookAt(player);
                // Transform.rotation returns a struct copy, so each component is cleared on a
                // local copy and then written back.
                Quaternion rotation = transform.rotation;
                rotation.x = 0;
                transform.rotation = rotation;
                rotation = transform.rotation;
                rotation.z = 0;
                transform.rotation = rotation;
            }
            
            // Am I within proximity of the player?
            if (((DialogUI.ended && this.IsFacingMe(player)) && !((Vector3.Distance(transform.position, player.position) > proximity))))
            {
                this.canTriggerDialog = true;
                if (!(this.uiFade >= 1))
                {
                    // At three units per second a full fade takes about a third of a second. The
                    // check comes before the add, so uiFade can end slightly above 1 (for example
                    // 0.98 + 0.05 gives 1.03).
                    this.uiFade += (Time.deltaTime * 3);
                }
            }
            else
            {
                this.canTriggerDialog = false;
                if (!(this.uiFade <= 0))
                {
                    this.uiFade -= (Time.deltaTime * 3);
                }
            }
            
            // ///////////////////////////////
            // CLICK CHECK
            if (((this.canTriggerDialog && (dialogToTrigger != null)) && (DialogUI.ended && Input.GetMouseButtonUp(0))))
            {
                dialogToTrigger.Play();
            }
        }
    }
    
    public virtual void OnGUI()
    {
        if (((DialogUI.ended && this.canTriggerDialog) || (!(this.uiFade <= 0))))
        {
            Color color = GUI.color;
            color.a = uiFade;
            GUI.color = color;
            // Screen.width / 2 - 64 with a 128 pixel width centres the icon at the top of the
            // screen.
            GUI.DrawTexture(new Rect((Screen.width / 2 - 64), 0, 128, 128), this.messageIcon);
        }
    }
}
