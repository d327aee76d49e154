/*
 * Scenario tests for the game's own scripts: menu buttons, the continue lock and language labels,
 * artefact pickups with their monster waves, doors, save points, teleports, a flying creature with
 * its waypoint gizmo, ending cameras, screen resolution, effects and a PlayerPrefs report. Each
 * test attaches components to fresh objects and sends Unity messages such as OnMouseDown,
 * OnTriggerEnter or pickup through SendMessage. It then runs frames with a chosen time step and
 * checks object activity, scene membership, PlayerPrefs, Screen, played sounds and the captured
 * console.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Scene
{
    /// <summary>
    /// Starts inactive, so an assertion that it is active proves that the tested script switched it
    /// on.
    /// </summary>
    static GameObject Hidden(string name) => new GameObject(name) { active = false };

    [Fact]
    public void MenuButtonsLoadTheirLevels()
    {
        // Each pair is a button script and the level its OnMouseDown should load. The types are
        // listed as runtime Type values, so Add<T> cannot be used for them.
        var buttons = new (Type script, string level)[] {
            (typeof(Back), "MainMenu"), (typeof(DedMainMenu), "MainMenu"), (typeof(BackII), "selectlevel"),
            (typeof(LoadChapters), "selectlevel2"), (typeof(Options), "Options"), (typeof(DeadContinue), "Continue") };
        foreach (var (script, level) in buttons)
        {
            var button = new GameObject(script.Name);
            // Activator.CreateInstance builds the script from its Type. Because the component goes
            // straight into the list, its gameObject link is set by hand on the next line.
            button.components.Add((Component)Activator.CreateInstance(script));
            button.components.Last().gameObject = button;
            button.SendMessage("OnMouseDown");
            Assert.Equal(level, Application.loadedLevelName);
        }
    }

    [Fact]
    public void ContinueUnlocksOnceOpenContinueHasRun()
    {
        // Without an OPENCONTINUE in the scene, the continue button stays locked: it shows
        // thisObjectOFF, hides thisObjectON, and a click loads no level.
        var locked = Add<Continue>("Continue");
        locked.thisObjectON = new GameObject("on");
        locked.thisObjectOFF = Hidden("off");
        Frames(1);
        Assert.True(locked.thisObjectOFF.active);
        Assert.False(locked.thisObjectON.active);
        locked.gameObject.SendMessage("OnMouseUp");
        Assert.Null(Application.loadedLevelName);

        // OPENCONTINUE is added before the second Continue. Two frames are then run before the
        // check that the button has unlocked.
        Add<OPENCONTINUE>();
        var unlocked = Add<Continue>("Continue");
        unlocked.thisObjectON = Hidden("on");
        unlocked.thisObjectOFF = new GameObject("off");
        Frames(2);
        Assert.True(unlocked.thisObjectON.active);
        Assert.False(unlocked.thisObjectOFF.active);
        unlocked.gameObject.SendMessage("OnMouseUp");
        Assert.Equal("Continue", Application.loadedLevelName);
    }

    [Fact]
    public void MenuLevelsRecordTheLevelReached()
    {
        Add<MenuLevel2>(); Add<MenuLevel3>(); Add<MenuLevel4>(); Add<MenuLevel5>(); Add<MenuLevel6>();
        Frames(1);
        // Each MenuLevel script must store 1 under "NewLevel{n}Save" for its own n, from 2 to 6.
        for (int level = 2; level <= 6; level++) Assert.Equal(1, PlayerPrefs.GetInt($"NewLevel{level}Save"));
    }

    /// <summary>
    /// The "NewLengiu" setting picks the labels: 1 shows only the Russian one, 2 only the English
    /// one, and 3 both.
    /// </summary>
    [Theory]
    [InlineData(1, false, true)]
    [InlineData(2, true, false)]
    [InlineData(3, true, true)]
    public void LanguageLabelsFollowTheSetting(int language, bool english, bool russian)
    {
        PlayerPrefs.SetInt("NewLengiu", language);
        var labels = Add<RUSENG>();
        labels.thisObjectENG = new GameObject("ENG");
        labels.thisObjectRU = new GameObject("RU");
        Frames(1);
        Assert.Equal(english, labels.thisObjectENG.active);
        Assert.Equal(russian, labels.thisObjectRU.active);
    }

    [Fact]
    public void AboutPanelOpensOnTheFirstClickOnly()
    {
        // The second click comes after the panel has been hidden again. It must leave the panel
        // hidden, so only the first click opens it.
        var about = Add<LoadAbout>();
        about.ev = Hidden("about");
        about.gameObject.SendMessage("OnMouseDown");
        Assert.True(about.ev.active);
        about.ev.active = false;
        about.gameObject.SendMessage("OnMouseDown");
        Assert.False(about.ev.active);
    }

    [Fact]
    public void ArtefactHuntBringsTheWavesAndOpensTheExit()
    {
        var player = new GameObject("Player");
        var sound = Add<AudioSource>("sound");
        var counter = Add<ArtefactCounter>();
        counter.MonstrVolna1 = Hidden("wave 1");
        counter.MonstrVolna2 = Hidden("wave 2");
        counter.MonstrVolna3 = Hidden("wave 3");
        counter.Exite = Hidden("exit");
        counter.audioEnter = sound;
        counter.finalSound = new AudioClip { name = "final" };
        var pick = new AudioClip { name = "pick" };
        var a2 = Add<ArtefactPicker2>("a2");
        var a3 = Add<ArtefactPicker3>("a3");
        var a4 = Add<ArtefactPicker4>("a4");
        var r = Add<ArtefactPickerr>("r");
        a2.thisObject = a2.gameObject; a2.Zapiska = Add<GUITexture>("note 2"); a2.audioEnter = sound; a2.pickSound = pick;
        a3.thisObject = a3.gameObject; a3.Zapiska = Add<GUITexture>("note 3"); a3.audioEnter = sound; a3.pickSound = pick;
        a4.thisObject = a4.gameObject; a4.Zapiska = Add<GUITexture>("note 4"); a4.audioEnter = sound; a4.pickSound = pick;
        r.thisObject = r.gameObject; r.Zapiska = new GameObject("note r"); r.audioEnter = sound; r.pickSound = pick;
        // The artefact is 3 units from the player at the origin. The click below must not take it:
        // the counter still reads 5, and the object stays in the scene.
        a2.transform.position = new Vector3(3, 0, 0);
        Frames(1);
        Assert.False(a2.Zapiska.active);

        a2.gameObject.SendMessage("OnMouseDown");
        Frames(1);
        Assert.Equal(5, ArtefactCounter.mainCount);
        Assert.Contains(a2.gameObject, GameObject.scene);

        // At 1.5 units the same click picks the artefact up. It wakes the first wave, shows its
        // note, removes the artefact and plays the pick sound once.
        player.transform.position = new Vector3(1.5f, 0, 0);
        a2.gameObject.SendMessage("OnMouseDown");
        Frames(1);
        Assert.True(counter.MonstrVolna1.active);
        Assert.True(a2.Zapiska.active);
        Assert.DoesNotContain(a2.gameObject, GameObject.scene);
        Assert.Equal(new[] { pick }, sound.played);
        a3.gameObject.SendMessage("OnMouseDown");
        Frames(1);
        a4.gameObject.SendMessage("OnMouseDown");
        Frames(1);
        Assert.True(counter.MonstrVolna2.active);
        Assert.False(counter.MonstrVolna3.active);
        // The "pickup" message on r brings the third wave and deactivates r. Only a second pickup
        // of r opens the exit and ends on the final sound.
        r.gameObject.SendMessage("pickup");
        Frames(1);
        Assert.True(counter.MonstrVolna3.active);
        Assert.False(r.gameObject.active);
        Assert.False(counter.Exite.active);
        r.gameObject.SendMessage("pickup");
        Frames(1);
        Assert.True(counter.Exite.active);
        Assert.Equal(counter.finalSound, sound.played.Last());
    }

    [Fact]
    public void PickupsShowAndHideTheirObjects()
    {
        var picker = Add<ArtefactPicker>();
        // Each pickup variant is checked right after its message, without running a frame. Some
        // remove their own object from the scene, while ArtefactPicker1 and ART1 only change
        // activity.
        picker.thisObject = picker.gameObject; picker.thisObjects = Hidden("shown"); picker.Wave = Hidden("wave");
        picker.gameObject.SendMessage("pickup");
        Assert.True(picker.thisObjects.active && picker.Wave.active);
        Assert.DoesNotContain(picker.gameObject, GameObject.scene);

        var book = Add<ArtefactPicker1>();
        book.thisObject = book.gameObject; book.Barer = Hidden("barrier"); book.KnigaGUI = Hidden("book");
        book.gameObject.SendMessage("pickup");
        Assert.True(book.Barer.active && book.KnigaGUI.active);
        Assert.False(book.gameObject.active);

        var art = Add<ART>();
        art.thisObject = art.gameObject; art.thisObjects = new GameObject("a"); art.thisObjects1 = Hidden("b"); art.thisObjects2 = new GameObject("c");
        art.gameObject.SendMessage("pickup");
        // ART hides the two objects that start active and shows the one that starts hidden.
        Assert.True(!art.thisObjects.active && art.thisObjects1.active && !art.thisObjects2.active);
        Assert.DoesNotContain(art.gameObject, GameObject.scene);

        var art1 = Add<ART1>();
        art1.thisObject = art1.gameObject; art1.thisObjects = Hidden("shown");
        art1.gameObject.SendMessage("pickup");
        Assert.True(art1.thisObjects.active && art1.gameObject.active);

        var tattoo = Add<ARTTATU>();
        tattoo.thisObject = tattoo.gameObject; tattoo.thisObjects = Hidden("a"); tattoo.thisObjects1 = Hidden("b");
        tattoo.gameObject.SendMessage("pickup");
        Assert.True(tattoo.thisObjects.active && tattoo.thisObjects1.active);
        Assert.DoesNotContain(tattoo.gameObject, GameObject.scene);

        var ck = Add<ck>();
        ck.thisObject = ck.gameObject; ck.thisObjects = Hidden("shown");
        ck.gameObject.SendMessage("pickup");
        Assert.True(ck.thisObjects.active);
        Assert.DoesNotContain(ck.gameObject, GameObject.scene);
    }

    [Fact]
    public void DoorsOpenAndTheKeyGoes()
    {
        var one = Add<DoorOpenLevel1>("key 1");
        one.thisObject = one.gameObject; one.thisObjects = Hidden("shown");
        // Doors 1 and 2 start hidden and doors 3 and 4 start shown. Picking up the key must
        // reverse all four.
        one.thisObjectDoor1 = Hidden("d1"); one.thisObjectDoor2 = Hidden("d2"); one.thisObjectDoor3 = new GameObject("d3"); one.thisObjectDoor4 = new GameObject("d4");
        one.gameObject.SendMessage("pickup");
        Assert.True(one.thisObjects.active && one.thisObjectDoor1.active && one.thisObjectDoor2.active);
        Assert.False(one.thisObjectDoor3.active || one.thisObjectDoor4.active);
        Assert.DoesNotContain(one.gameObject, GameObject.scene);

        var two = Add<DoorOpenLevel2>("key 2");
        two.thisObject = two.gameObject;
        two.thisObjectDoor1 = Hidden("d1"); two.thisObjectDoor2 = Hidden("d2"); two.thisObjectDoor3 = new GameObject("d3");
        two.gameObject.SendMessage("pickup");
        Assert.True(two.thisObjectDoor1.active && two.thisObjectDoor2.active && !two.thisObjectDoor3.active);
        Assert.DoesNotContain(two.gameObject, GameObject.scene);
    }

    [Fact]
    public void SavePointRecordsTheLevelAfterItsChanges()
    {
        var save = Add<ARSave>("save point");
        save.thisObject = save.gameObject;
        save.Zapiska = Hidden("note");
        save.audioEnter = Add<AudioSource>("sound");
        save.pickSound = new AudioClip();
        save.transform.position = new Vector3(1, 2, 3);
        save.gameObject.SendMessage("pickup");
        Assert.Equal(new[] { save.pickSound }, save.audioEnter.played);
        // Checkpoint entries are (name, active, position). The save point is recorded as inactive
        // at (1, 2, 3) and the note as active, so the snapshot is taken after the pickup has
        // switched them.
        Assert.Contains(("save point", false, new Vector3(1, 2, 3)), LevelSerializer.checkpoint);
        Assert.Contains(("note", true, Vector3.zero), LevelSerializer.checkpoint);
    }

    [Fact]
    public void TeleportMovesToTheTargetOfTheTag()
    {
        var teleport = Add<Teleport>("traveller");
        teleport.target = new GameObject("target") { transform = { position = new Vector3(10, 0, 0) } }.transform;
        teleport.target1 = new GameObject("target1") { transform = { position = new Vector3(0, 0, 20) } }.transform;
        teleport.audioEnter = Add<AudioSource>("sound");
        // A collider with no tag must leave the traveller where it is. Only the "teleport" and
        // "teleport1" tags move it to target and target1, playing one sound each, hence the count
        // of 2.
        teleport.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("wall"));
        Assert.Equal(Vector3.zero, teleport.transform.position);
        teleport.gameObject.SendMessage("OnTriggerEnter", new GameObject("gate") { tag = "teleport" }.AddComponent<Collider>());
        Assert.Equal(new Vector3(10, 0, 0), teleport.transform.position);
        teleport.gameObject.SendMessage("OnTriggerEnter", new GameObject("gate 1") { tag = "teleport1" }.AddComponent<Collider>());
        Assert.Equal(new Vector3(0, 0, 20), teleport.transform.position);
        Assert.Equal(2, teleport.audioEnter.played.Count);
    }

    [Fact]
    public void FlyingCreatureFliesItsWaypointsNearThePlayerAndWaitsFacingHimAway()
    {
        var player = new GameObject("Player") { tag = "Player" };
        var bird = Add<oneWayPoint1>("bird");
        bird.gameObject.AddComponent<Rigidbody>();
        bird.gameObject.AddComponent<Animation>();
        var point = new GameObject("waypoint") { transform = { position = new Vector3(0, 0, 3) } }.transform;
        // The first waypoint slot is null, and the creature still flies to the point at z = 3. It
        // must be past z = 2 after 40 frames, which is 0.8 seconds.
        bird.Waypoint = new Transform[] { null, point };
        Frames(40);
        Assert.Equal("fly", bird.animation.playing);
        Assert.True(bird.transform.position.z > 2);

        // With the player moved to z = -20, the creature must hold its position for five frames
        // and turn its forward vector to -z.
        player.transform.position = new Vector3(0, 0, -20);
        var stopped = bird.transform.position;
        Frames(5);
        Assert.Equal(stopped, bird.transform.position);
        Assert.True(bird.transform.forward.z < -0.99f);

        var gizmo = Add<WayPointGizmo>();
        gizmo.waypoints = new[] { bird.transform, point, player.transform };
        // The gizmo draws lines only while Application.isEditor is set. Three waypoints give two
        // lines, one for each consecutive pair.
        Application.isEditor = true;
        Frames(1);
        Assert.Equal(new[] { (bird.transform.position, point.position), (point.position, player.transform.position) }, Gizmos.lines);
    }

    [Fact]
    public void LooksFacesTheTargetEveryFrame()
    {
        var looks = Add<Looks>();
        looks.playerTarget = new GameObject("target") { transform = { position = new Vector3(5, 0, 0) } }.transform;
        Frames(1);
        // A single frame is enough to turn the object fully toward each new target position.
        Assert.True(looks.transform.forward.x > 0.99f);
        looks.playerTarget.position = new Vector3(0, 0, -5);
        Frames(1);
        Assert.True(looks.transform.forward.z < -0.99f);
    }

    [Fact]
    public void EndingSwitchesCamerasAfter27Seconds()
    {
        var ending = Add<WinDead>();
        ending.cr = Hidden("camera").AddComponent<Camera>();
        ending.cr1 = Hidden("camera 1");
        // 27 frames of one second each keep the first camera on. The 28th frame, at 28 seconds,
        // swaps to the second camera.
        Frames(27, 1);
        Assert.True(ending.cr.active);
        Assert.False(ending.cr1.active);
        Frames(1, 1);
        Assert.False(ending.cr.active);
        Assert.True(ending.cr1.active);
    }

    [Theory]
    [InlineData(iPhoneGeneration.iPhone5, 1136, 640)]
    [InlineData(iPhoneGeneration.iPad5Gen, 1400, 1050)]
    [InlineData(iPhoneGeneration.Unknown, 800, 600)]
    public void ResolutionFollowsTheDeviceGeneration(iPhoneGeneration generation, int width, int height)
    {
        // The screen is first set to 800 × 600, so the Unknown case, which expects 800 × 600,
        // checks that the script leaves the resolution as it was.
        Screen.SetResolution(800, 600, true, 30);
        iPhoneSettings.generation = generation;
        Add<Resol>();
        Frames(1);
        Assert.Equal((width, height), (Screen.width, Screen.height));
    }

    /// <summary>
    /// A native 1920 × 1080 must give 960 × 540, half each side. A native 1366 × 768 must give 1280
    /// × 800.
    /// </summary>
    [Theory]
    [InlineData(1920, 1080, 960, 540)]
    [InlineData(1366, 768, 1280, 800)]
    public void ResolutionFollowsTheNativeResolution(int nativeWidth, int nativeHeight, int width, int height)
    {
        Screen.currentResolution = new Resolution { width = nativeWidth, height = nativeHeight };
        Add<ResolAND>();
        Frames(1);
        Assert.Equal((width, height), (Screen.width, Screen.height));
    }

    [Fact]
    public void EffectsAnimateTheirObjects()
    {
        var fader = Add<SM_TransRimShaderFader>();
        fader.gameObject.AddComponent<Renderer>();
        var scroller = Add<SM_UVScroller>();
        scroller.gameObject.AddComponent<Renderer>().materials = new[] { new Material(), new Material() };
        scroller.targetMaterialSlot = 1;
        var randomizer = Add<SM_animRandomizer>();
        randomizer.gameObject.AddComponent<Animation>();
        randomizer.animList = new[] { new AnimationClip { name = "idle" }, new AnimationClip { name = "wave" } };
        var speed = Add<SM_animSpeedRandomizer>();
        speed.gameObject.AddComponent<Animation>().clip = new AnimationClip { name = "walk" };
        var timed = Add<SM_destroyThisTimed>();
        timed.destroyTime = 1;
        // Ten frames of 0.1 s give one second. The fader's expected value is 2 − 0.1 · 10 · 3 · 2
        // = −4. The scroller's slot 1 offset reaches 0.5, the random animation speeds fall within
        // 0.7 to 1.5, and the one-second timed object is still there.
        Frames(10, 0.1f);
        Assert.Equal(2 - 0.1f * 10 * 3 * 2, fader.renderer.material.floats["_AllPower"], 3);
        Assert.Equal(0.5f, scroller.renderer.materials[1].offsets["_MainTex"].y, 3);
        Assert.Contains(randomizer.animation.playing, new[] { "idle", "wave" });
        Assert.InRange(randomizer.animation[randomizer.animation.playing].speed, 0.7f, 1.5f);
        Assert.InRange(speed.animation["walk"].speed, 0.7f, 1.5f);
        Assert.Contains(timed.gameObject, GameObject.scene);
        // The eleventh frame takes the timed object past its one-second destroyTime, so it leaves
        // the scene.
        Frames(1, 0.1f);
        Assert.DoesNotContain(timed.gameObject, GameObject.scene);
    }

    [Fact]
    public void PlayerPrefsReportPrintsEachKeyByTypeThenGoes()
    {
        PlayerPrefs.SetString("name", "Ann");
        PlayerPrefs.SetFloat("volume", 0.5f);
        PlayerPrefs.SetInt("level", 3);
        var report = Add<PrintPlayerPrefsResult>();
        report.keysToCheckString = new[] { "name", "missing" };
        report.keysToCheckFloat = new[] { "volume" };
        report.keysToCheckInt = new[] { "level", "gone" };
        Frames(1);
        // The expected output runs through strings, then floats, then ints. A missing key prints
        // its own line naming the type instead of a value, and the float 0.5 prints as "0.5".
        Assert.Equal("KEY: name = Ann\nPLAYERPREFS STRING DOES NOT EXIST: missing\nKEY: volume = 0.5\nKEY: level = 3\nPLAYERPREFS INT DOES NOT EXIST: gone\n", console.ToString());
        Assert.DoesNotContain(report.gameObject, GameObject.scene);
    }

    [Fact]
    public void InfoTextIsDrawnWithAShadow()
    {
        Add<FPS_Info_UI>();
        Frames(1);
        // The info text is drawn twice, once for the shadow and once for the text, so two texts
        // start with the same heading.
        Assert.Equal(2, GUI.texts.Count(t => t.StartsWith("FPS DEMO INFO")));
    }
}
