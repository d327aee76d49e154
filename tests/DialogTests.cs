/*
 * Scenario tests for the dialog demo scripts. Each test builds a small scene, runs it frame by
 * frame through the Scene helpers, and checks three things: what a frame drew in GUI.texts,
 * whether DialogUI reports no dialog, and what reached the captured console. Dialogs come from
 * DialogPrefab, which has one screen that its Next button ends. DialogInScene puts such a dialog
 * back into the scene without playing it. Input is faked by filling Input.keysUp or
 * Input.mouseButtonsUp, or by naming a button for Press, before the frames that should see it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DialogTests : Scene
{
    /// <summary>
    /// Every test here needs a DialogUI in the scene to draw and run dialogs. The base constructor
    /// has already reset the engine, so this object is the first one in each scene.
    /// </summary>
    public DialogTests()
    {
        Add<DialogUI>("Dialog UI");
    }

    /// <summary>
    /// DialogPrefab removes its object from the scene, so this adds the same object back. The test
    /// gets the controller that a trigger or script will start.
    /// </summary>
    static DialogController DialogInScene(string title)
    {
        var dialog = DialogPrefab(title).GetComponent<DialogController>();
        // With autoPlay off, the dialog waits in the scene until something calls Play on it, so
        // nothing shows before the tested trigger fires.
        dialog.autoPlay = false;
        GameObject.scene.Add(dialog.gameObject);
        return dialog;
    }

    /// <summary>
    /// Runs two frames, like Press: one frame in which the key is up, and one more to draw what it
    /// caused.
    /// </summary>
    static void Key(string key)
    {
        Input.keysUp.Add(key);
        Frames(2);
    }

    [Fact]
    public void TriggersPlayTheirDialogsWhenThePlayerComesAndGoes()
    {
        // Only a collider whose object is tagged "Player" should start the dialogs. The untagged
        // "rock" colliders sent below must leave DialogUI.ended true.
        var player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
        var trigger = Add<TriggerDialog1>();
        trigger.dialog = DialogInScene("Hello");
        trigger.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("rock"));
        Frames(1);
        Assert.True(DialogUI.ended);
        trigger.gameObject.SendMessage("OnTriggerEnter", player);
        Frames(1);
        Assert.Contains("Hello", GUI.texts);
        Press("Next");
        Assert.True(DialogUI.ended);

        var start = Add<TriggerDialogStart>();
        start.dialog = DialogInScene("Welcome");
        start.cel = new GameObject("cel");
        // The target sits at x = -3 from the origin. Once the trigger has run, the cel object's
        // forward vector should point along -x, hence the check forward.x < -0.99.
        start.playerTarget = new GameObject("target") { transform = { position = new Vector3(-3, 0, 0) } }.transform;
        start.Ricar = new GameObject("Ricar");
        start.Ricar.AddComponent<Animation>();
        start.RC1 = new AnimationClip { name = "RC1" };
        start.RC2 = new AnimationClip { name = "RC2" };
        start.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("rock"));
        Frames(1);
        Assert.True(DialogUI.ended);
        Assert.Null(start.Ricar.animation.playing);
        start.gameObject.SendMessage("OnTriggerEnter", player);
        Frames(1);
        Assert.True(start.cel.transform.forward.x < -0.99f);
        Assert.Contains("Welcome", GUI.texts);
        Assert.Equal("RC1", start.Ricar.animation.playing);
        // No frame runs between the exit message and the check, so RC2 must already be playing
        // when OnTriggerExit returns.
        start.gameObject.SendMessage("OnTriggerExit", player);
        Assert.Equal("RC2", start.Ricar.animation.playing);
    }

    [Fact]
    public void ApiUsageKeysCreatePlayStopAndReadTokens()
    {
        // Each key below is followed by a check of which one-screen dialog is showing. Pressing
        // Next ends the current dialog and reveals whichever is shown next.
        var api = Add<API_Usage>();
        api.dialogToInstantiate = DialogPrefab("Created");
        api.dialogToPlay = DialogInScene("Played");
        Frames(1);
        Assert.Contains(GUI.texts, t => t.StartsWith("Press 1 to instantiate"));

        Key("1");
        Assert.Contains("Created", GUI.texts);
        Key("4");
        Assert.Contains("Created", GUI.texts);
        Press("Next");
        Assert.Contains("Played", GUI.texts);
        Key("2");
        Assert.Contains("Played", GUI.texts);
        Press("Next");
        Assert.Contains("Created", GUI.texts);
        Key("3");
        Assert.Contains("Played", GUI.texts);
        // After keys 2 and 9 no dialog is running, and two more frames must not bring one back.
        Key("2");
        Key("9");
        Assert.True(DialogUI.ended);
        Frames(2);
        Assert.True(DialogUI.ended);

        // These checks read back token values. After keys 6 and 7 the string read is "5", and key
        // 8 reads the same token as the float 5. After keys 5 and 7 the string is the player-name
        // text, and key 8 gives 0 because that text is not a number.
        Key("6");
        Key("7");
        Assert.Equal("5", api.tokenValueAsString);
        Key("8");
        Assert.Equal(5f, api.tokenValueAsFloat);
        Key("5");
        Key("7");
        Assert.Equal("The Player's Name", api.tokenValueAsString);
        Key("8");
        Assert.Equal(0f, api.tokenValueAsFloat);
    }

    [Fact]
    public void DynamicDialogPlaysThroughToTheResultsDialog()
    {
        // The GameObject name is used as the scene's label only. The first two frames let the
        // script build its dialogs and show the first screen.
        Add<DynamicDialogs>("Create Dynamic Dialog At Start");
        Frames(2);
        Assert.Contains("What is your name?", GUI.texts);
        // The typed text is returned by GUILayout.TextField in the same frames as the press, so
        // the name entered here shows up on the next screen as "Hi Alice!".
        Press("Enter", typed: "Alice");
        Assert.Contains("Hi Alice!", GUI.texts);
        Press("Next");
        Press("Cool!");
        Press("Yes");
        Assert.Contains("6th Dialog", GUI.texts);
        Press("Sweet!");
        Press("Next");
        Assert.Contains("8th Dialog", GUI.texts);
        // A wrong password, 54321, must lead to the 10th dialog. The right one, 12345, must lead
        // to the 11th.
        Press("Password");
        Press("Enter", typed: "54321");
        Assert.Contains("10th Dialog", GUI.texts);
        Press("OK...");
        Press("Enter", typed: "12345");
        Assert.Contains("11th Dialog!", GUI.texts);
        // By this point the console holds only the start callback of one dialog, so callbacks must
        // run as their dialogs are reached and not all at once.
        Assert.Equal("LDC: Callback At Start!\n", console.ToString());
        Press("Next");
        Press("Next");
        Assert.Contains("13th Dialog", GUI.texts);
        Press("Next");
        // Index 0 checks that the 14th dialog's title is the first text drawn in that frame.
        Assert.Equal("14th Dialog", GUI.texts[0]);
        Press("Sweet!");
        Assert.True(DialogUI.ended);
        // 60 frames of 0.02 s give the results screen 1.2 seconds to appear after the last dialog
        // ends.
        Frames(60);
        Assert.Contains("Navigation Callback Results", GUI.texts);
        Assert.Contains("Using the dialog named 'Dialog' (Dialog ID 14), you selected the button 'Sweet!' (ButtonID 1). You also sent the custom String: Goodbye Everyone!", GUI.texts);
        Assert.Equal(new[] {
            "LDC: Callback At Start!", "LDC: Callback At End!", "LDC: Another callback at end - showing how to use Function Arrays!",
            "LDC: Callback At Start! (via System.Action)", "LDC: Callback At End! (via System.Action)",
            "LDC GameObject Name:Dialog ", "DialogID: 14 ", "ButtonID: 1 ", "ButtonName: Sweet! ", "Custom String: Goodbye Everyone!" },
            console.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void NavigationCallbackRejectsOtherArguments()
    {
        var demo = Add<DynamicDialogs>("demo");
        // The message carries a one-element string array, which the callback must reject with its
        // error line instead of reading IDs from it.
        demo.gameObject.SendMessage("MyNavigationCallback", new[] { "only one" });
        Assert.Equal("Navigation Callback arguments are not valid.\n", console.ToString());
    }

    [Fact]
    public void TokenFilesKeepEachSlotApart()
    {
        var demo = Add<TokenFileManagementDemo>();
        // The atStart callback sets the "Code" token when this dialog starts. Playing the prefab
        // is then the way the demo's buttons change the token.
        demo.set123 = DialogPrefab("Set 123", () => DialogUI.API_SetToken("Code", "123"));
        demo.setABC = DialogPrefab("Set ABC", () => DialogUI.API_SetToken("Code", "ABC"));
        demo.save = DialogPrefab("Save", DialogUI.API_SaveTokensToDisk);
        demo.load = DialogPrefab("Load", DialogUI.API_LoadTokensFromDisk);
        demo.delete = DialogPrefab("Delete", DialogUI.API_DeleteTokensFromDisk);
        Frames(1);
        Press("Set Tokens To 123");
        Assert.Contains("Set 123", GUI.texts);
        Press("Next");
        // This save happens before Slot 2 is chosen. The load from Slot 1 further down gives back
        // 123 from it, while the ABC save goes to Slot 2.
        Press("Save Tokens To Slot");
        Press("Next");
        Press("Save Slot 2");
        Assert.Equal("SAVE SLOT 2", demo.currentSaveSlot);
        Press("Set Tokens To ABC");
        Press("Next");
        Press("Save Tokens To Slot");
        Press("Next");

        Press("Save Slot 1");
        Press("Load Tokens From Slot");
        Press("Next");
        Assert.Equal("123", DialogUI.API_GetTokenAsString("Code"));
        Press("Save Slot 2");
        // After Slot 2 is deleted, loading it must leave the token as it was. That is why the
        // later check still expects 123.
        Press("Delete Tokens From Slot");
        Press("Next");
        Press("Save Slot 1");
        Press("Load Tokens From Slot");
        Press("Next");
        Application.isEditor = true;
        Press("Save Slot 2");
        // Occurrence 1 makes GUI.Pressed skip the first button with this text and press the second
        // one, which appears here after Application.isEditor is set.
        Press("Load Tokens From Slot", 1);
        Assert.Equal("123", DialogUI.API_GetTokenAsString("Code"));
        Press("Set Tokens To ABC");
        Press("Next");
        Press("Save Tokens To Slot", 1);
        Press("Save Slot 3");
        Press("Set Tokens To 123");
        Press("Next");
        Press("Save Slot 2");
        // Slot 3 was only selected, not saved to, and 123 was set afterwards. Reading ABC
        // therefore shows that this load came from Slot 2.
        Press("Load Tokens From Slot", 1);
        Assert.Equal("ABC", DialogUI.API_GetTokenAsString("Code"));
        Assert.Contains("Loading Tokens From Slot: SAVE SLOT 2", console.ToString());
    }

    [Fact]
    public void NpcInvitesTheFacingPlayerAndPlaysItsDialogOnAClick()
    {
        var player = new GameObject("Player");
        var npc = Add<DemoNPC_AndObjectInteraction>("npc");
        npc.transform.position = new Vector3(0, 0.3f, 1.5f);
        // The NPC stands 1.5 units ahead of the player, who is at the origin. Facing the player
        // turns the NPC's forward vector to -z.
        npc.autofacePlayer = true;
        npc.messageIcon = new Texture2D();
        npc.dialogToTrigger = DialogInScene("Hi traveller");
        Frames(20);
        Assert.True(npc.transform.forward.z < -0.99f);
        // Exactly one texture must be drawn, the message icon. After 20 frames (0.4 s) its alpha
        // must have reached at least 1.
        Assert.Equal(npc.messageIcon, GUI.textures.Single().texture);
        Assert.True(GUI.textures.Single().alpha >= 1);
        Input.mouseButtonsUp.Add(0);
        Frames(1);
        Assert.False(DialogUI.ended);
        DialogUI.API_StopAllDialogs();

        // Turning the player away from the NPC must remove the icon within 30 frames. A click must
        // then start no dialog.
        player.transform.LookAt(new Vector3(0, 0, -5));
        Frames(30);
        Assert.Empty(GUI.textures);
        Input.mouseButtonsUp.Add(0);
        Frames(1);
        Assert.True(DialogUI.ended);
    }

    [Fact]
    public void ProximityCreatesTheDialogOnAKeyThenWaitsTwoSeconds()
    {
        var cube = Add<ProximityExample>();
        cube.theDialog = DialogPrefab("Close enough");
        cube.player = new GameObject("player") { transform = { position = new Vector3(1, 0, 0) } }.transform;
        Input.anyKey = true;
        // Input.anyKey is set only before the frame. A player one unit away is reported as
        // "Current Proximity = 1".
        Frames(1);
        Assert.Contains(GUI.texts, t => t.Contains("Current Proximity = 1"));
        // For these 51 frames, about one second at 0.02 s each, the key press must not have opened
        // the dialog.
        Frames(50);
        Assert.True(DialogUI.ended);
        Input.anyKey = true;
        Frames(2);
        Assert.Contains("Close enough", GUI.texts);
        DialogUI.API_StopAllDialogs();
        Input.anyKey = true;
        Frames(2);
        Assert.True(DialogUI.ended);
        // 100 frames of 0.02 s give the two seconds of waiting. After that, the distance alone
        // decides: 3 units away opens nothing, 1 unit away opens the dialog.
        Frames(100);
        cube.player.position = new Vector3(3, 0, 0);
        Input.anyKey = true;
        Frames(2);
        Assert.True(DialogUI.ended);
        cube.player.position = new Vector3(1, 0, 0);
        Input.anyKey = true;
        Frames(2);
        Assert.False(DialogUI.ended);
    }

    [Fact]
    public void SceneManagerShowsTheLevelAndMovesOnOnceNoDialogRuns()
    {
        // LoadLevel names the level and sets Time.timeSinceLevelLoad to 0. The scene GUI therefore
        // reads "Intro" before any script has run.
        Application.LoadLevel("Intro");
        Add<CurrentSceneGUI>();
        Add<MoveToNewScene>().levelToLoad = "Town";
        DialogInScene("Story").Play();
        Frames(1);
        Assert.Contains(" Current Loaded Scene: Intro", GUI.texts);
        // Ending the only running dialog is what lets MoveToNewScene load "Town" within the two
        // frames of the press.
        Press("Next");
        Assert.Equal("Town", Application.loadedLevelName);
        Assert.Contains(" Current Loaded Scene: Town", GUI.texts);
    }
}
