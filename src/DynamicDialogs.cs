/*
 * Builds a multi-screen dialog entirely in code at Start and shows the callback forms a screen can
 * carry. Each screen is added to DLG0 with its own ID and the ID or IDs it leads to, so the
 * screens form a graph rather than a list. For example, screen 4 names 6 and 5, screen 8 names 1,
 * 7 and 9, and 0 is passed where a chain ends. Screens 11 and 12 attach the log methods below as
 * start and end callbacks. Screen 14 names MyNavigationCallback, which builds a second dialog from
 * its five string arguments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class DynamicDialogs : MonoBehaviour
{
    public Texture2D portraitToUse;
    
    public Texture2D backgroundPopupImage;
    
    /// <summary>
    /// Adapts a System.Action to Boo.Lang.ICallable so that plain C# methods can fill the ICallable
    /// arrays. Call ignores its arguments and always returns null.
    /// </summary>
    private class CallableAction : Boo.Lang.ICallable
    {
        private System.Action action;
        
        public CallableAction(System.Action action)
        {
            this.action = action;
        }
        
        public object Call(object[] args)
        {
            this.action();
            return null;
        }
    }
    
    public virtual void Start()
    {
        GameObject DLG0 = DialogUI.API_DialogCreate(true, 1);
        // This screen passes PlayerName as a name, and screen 2's title refers to $PlayerName, the
        // same name.
        DialogUI.API_DialogAddDataEntryScreen(DLG0, 1, null, "What is your name?", string.Empty, false, false, false, false, false, "Enter", "PlayerName", DS_DATA_ANCHOR.BOTTOM, DS_DATA_FORMAT.TEXT, 25, "Player Name", 2, null, null, null, null, null);
        DialogUI.API_DialogAddNextScreen(DLG0, 2, null, "Hi $PlayerName!", "This is the 2nd screen, no portrait is being used!", string.Empty, 6, false, false, false, false, false, false, 3, null, null, null, null, null);
        DialogUI.API_DialogAddOneButtonScreen(DLG0, 3, this.portraitToUse, "3rd Dialog", "This is the 3rd screen, it's Cool and has a portrait!", string.Empty, 6, false, false, false, false, false, false, "Cool!", 4, null, null, null, null, null);
        // Screen 4 passes 6 then 5. Screen 6 answers a yes and screen 5 a no, and screen 7's End
        // button also leads to 5.
        DialogUI.API_DialogAddYesNoScreen(DLG0, 4, this.portraitToUse, "4th Dialog", "This is the 4th screen, Yes or No?", string.Empty, false, false, false, false, false, 6, 5, null, null, null, null, null);
        DialogUI.API_DialogAddOneButtonScreen(DLG0, 5, this.portraitToUse, "5th Dialog", "This is the 5th screen, you said no (or End) and now its over!", string.Empty, 6, false, false, true, true, false, false, "Done!", 0, null, null, null, null, null);
        DialogUI.API_DialogAddOneButtonScreen(DLG0, 6, this.portraitToUse, "6th Dialog", "Cool you said yes, lets continue!", string.Empty, 6, false, false, false, false, false, false, "Sweet!", 7, null, null, null, null, null);
        DialogUI.API_DialogAddTwoButtonScreen(DLG0, 7, this.portraitToUse, "7th Dialog", "This is the 7th screen, Custom 2 Buttons!", string.Empty, false, false, false, false, false, "Next", "End", 8, 5, null, null, null, null, null);
        DialogUI.API_DialogAddMultipleButtonScreen(DLG0, 8, this.portraitToUse, "8th Dialog", "This is the 8th screen, Custom 2 Buttons!", string.Empty, false, false, false, false, false, new string[] {
                    "Restart",
                    "Back One",
                    "Password"}, new int[] {
                    1,
                    7,
                    9}, null, null, null, null, null);
        // The password screen passes 11 then 10. Screen 11 holds the correct-password text, and
        // screen 10 sends the player back to 9 to try again.
        DialogUI.API_DialogAddPasswordScreen(DLG0, 9, this.portraitToUse, "Enter Password (It's '12345')", string.Empty, false, false, false, false, false, "Enter", "12345", DS_DATA_ANCHOR.BOTTOM, false, true, 11, 10, null, null, null, null, null);
        DialogUI.API_DialogAddOneButtonScreen(DLG0, 10, this.portraitToUse, "10th Dialog", "Thats the wrong password, try again!", string.Empty, 6, false, false, false, false, false, false, "OK...", 9, null, null, null, null, null);
        // Screen 11 fills the ICallable array slots, with one callback at start and two at end.
        // Screen 12 instead passes single System.Action values in later slots and leaves the
        // arrays null.
        DialogUI.API_DialogAddNextScreen(DLG0, 11, this.portraitToUse, "11th Dialog!", "Thats the correct password! Check the console because" + " in this next screen we use callbacks at the start and end!", string.Empty, 6, false, false, false, false, false, false, 12, new Boo.Lang.ICallable[] {
                    new CallableAction(this.CallbackMessageAtStart)}, new Boo.Lang.ICallable[] {
                    new CallableAction(this.CallbackMessageAtEnd),
                    new CallableAction(this.AnotherCallbackMessageAtEnd)}, null, null, null);
        DialogUI.API_DialogAddNextScreen(DLG0, 12, this.portraitToUse, "12th Dialog!", "Now we'll use callbacks using System.Action (Great for C#, JS and Boo)!", string.Empty, 6, false, false, false, false, false, false, 13, null, null, new System.Action(this.CallbackMessageAtStartSA), new System.Action(this.CallbackMessageAtEndSA), null);
        DialogUI.API_DialogAddPopupScreen(DLG0, 13, "13th Dialog", "This is a Popup screen! The next screen will show off the Navigation callback!", new Vector2(960, 640), this.backgroundPopupImage, 0.5f, POPUP_OPTIONS.STARTUP, string.Empty, 20, false, true, false, false, "Next", "Back", 14, 12, null, null, null, null, null);
        // The final string array names MyNavigationCallback between two other strings, and this
        // screen's next ID is 0.
        DialogUI.API_DialogAddTitleScreen(DLG0, 14, "14th Dialog", "The Navigation Callback will create a new dialog when you press 'Sweet!'", new Vector2(64, 64), new Vector2(64, 128), Color.white, Color.red, string.Empty, 20, false, true, true, true, "Sweet!", 0, null, null, null, null, new string[] {
                    "Create Dynamic Dialog At Start",
                    "MyNavigationCallback",
                    "Goodbye Everyone!"});
    }
    
    public virtual void CallbackMessageAtStart()
    {
        Debug.Log("LDC: Callback At Start!");
    }
    
    public virtual void CallbackMessageAtEnd()
    {
        Debug.Log("LDC: Callback At End!");
    }
    
    public virtual void AnotherCallbackMessageAtEnd()
    {
        Debug.Log("LDC: Another callback at end - showing how to use Function Arrays!");
    }
    
    public virtual void CallbackMessageAtStartSA()
    {
        Debug.Log("LDC: Callback At Start! (via System.Action)");
    }
    
    public virtual void CallbackMessageAtEndSA()
    {
        Debug.Log("LDC: Callback At End! (via System.Action)");
    }
    
    /// <summary>
    /// Expects exactly five strings: object name, dialog ID, button ID, button name and a custom
    /// string. Any other count, or a null array, only prints a warning.
    /// </summary>
    public virtual IEnumerator MyNavigationCallback(string[] args)
    {
        if ((((args != null) && (args.Length == 5))))
        {
            string ObjectName = args[0];
            // int.Parse throws a FormatException if either ID string is not a whole number, which
            // ends the coroutine before the new dialog is built.
            int DialogID = int.Parse(args[1]);
            int ButtonID = int.Parse(args[2]);
            string ButtonName = args[3];
            string CustomString = args[4];
            print(((((((((((((((("LDC GameObject Name:" + ObjectName) + " \n") + "DialogID: ") + DialogID) + " \n") + "ButtonID: ") + ButtonID) + " \n") + "ButtonName: ") + ButtonName) + " \n") + "Custom String: ") + CustomString))));
            // Waits one second before creating DLG1, a one-screen dialog whose body repeats the
            // received values and whose next ID is 0.
            yield return new WaitForSeconds(1);
            GameObject DLG1 = DialogUI.API_DialogCreate(true, 1);
            DialogUI.API_DialogAddNextScreen(DLG1, 1, null, "Navigation Callback Results", ((((((((((((("Using the dialog named '" + ObjectName) + "' (Dialog ID ") + DialogID.ToString()) + "), you selected the button '") + ButtonName) + "' (ButtonID ") + ButtonID.ToString()) + "). You also sent the custom String: ") + CustomString))))), string.Empty, 20, false, false, true, true, false, false, 0, null, null, null, null, new string[] {
                    });
        }
        else
        {
            print("Navigation Callback arguments are not valid.");
        }
    }
}
