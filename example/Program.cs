// The start: plays the engine's part for the main menu and a level's artefact hunt, running the
// game's scripts through the frame loop and printing what happens.
using System;
using UnityEngine;

Menu();

// A level: three artefacts to click next to the Player and one to pick up; the waves and the exit.
GameObject.scene.Clear();
Console.WriteLine("Level with the artefact hunt");
new GameObject("Unlock Continue").AddComponent<OPENCONTINUE>();
var player = new GameObject("Player") { tag = "Player" };
var sound = new GameObject("Sound").AddComponent<AudioSource>();
GameObject Hidden(string name) => new GameObject(name) { active = false };
var counter = new GameObject("Counter").AddComponent<ArtefactCounter>();
counter.MonstrVolna1 = Hidden("MonstrVolna1");
counter.MonstrVolna2 = Hidden("MonstrVolna2");
counter.MonstrVolna3 = Hidden("MonstrVolna3");
counter.Exite = Hidden("Exite");
counter.audioEnter = sound;
counter.finalSound = new AudioClip { name = "final" };
GameObject Artefact<T>(float x) where T : MonoBehaviour, new()
{
    var artefact = new GameObject(typeof(T).Name) { transform = { position = new Vector3(x, 0, 0) } };
    dynamic picker = artefact.AddComponent<T>();
    picker.thisObject = artefact;
    picker.Zapiska = new GameObject("Note " + typeof(T).Name).AddComponent<GUITexture>();
    picker.audioEnter = sound;
    picker.pickSound = new AudioClip { name = "pick" };
    return artefact;
}
var artefacts = new[] { Artefact<ArtefactPicker2>(5), Artefact<ArtefactPicker3>(5.5f), Artefact<ArtefactPicker4>(6) };
var last = new GameObject("Last artefact").AddComponent<ArtefactPickerr>();
last.thisObject = last.gameObject;
last.Zapiska = Hidden("Last note");
last.audioEnter = sound;
Engine.Frame();

void Report(string what)
{
    Engine.Frame();
    Console.WriteLine($"{what}: count {ArtefactCounter.mainCount}, waves {counter.MonstrVolna1.active}/{counter.MonstrVolna2.active}/{counter.MonstrVolna3.active}, exit {counter.Exite.active}, sounds {sound.played.Count}");
}
artefacts[0].SendMessage("OnMouseDown");
Report("Click on an artefact 5 units from the Player");
player.transform.position = new Vector3(5, 0, 0);
foreach (var artefact in artefacts)
{
    artefact.SendMessage("OnMouseDown");
    Report($"Click on {artefact.name} next to the Player");
}
last.gameObject.SendMessage("pickup");
Report("Pick up the last artefact");
last.gameObject.active = true;
last.gameObject.SendMessage("pickup");
Report("Pick it up again");

Menu();

// The main menu scene: its Continue button, clicked once the scene has started.
static void Menu()
{
    GameObject.scene.Clear();
    var button = new GameObject("Continue").AddComponent<Continue>();
    button.thisObjectON = new GameObject("Continue unlocked");
    button.thisObjectOFF = new GameObject("Continue locked");
    Engine.Frame();
    Console.WriteLine($"Main menu: Continue shows {(button.thisObjectON.active ? "unlocked" : "locked")}");
    button.gameObject.SendMessage("OnMouseUp");
    Console.WriteLine($"Click on Continue: loaded level {Application.loadedLevelName ?? "none"}");
}
