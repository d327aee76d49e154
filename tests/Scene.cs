using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, with no dialog showing and the console captured.</summary>
public abstract class Scene
{
    protected readonly StringWriter console = new StringWriter();

    protected Scene()
    {
        Engine.Reset();
        DialogUI.API_StopAllDialogs();
        Console.SetOut(console);
    }

    protected static T Add<T>(string name = "Object") where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++) Engine.Frame(deltaTime);
    }

    /// <summary>Presses a GUI button by its text in one frame, and draws the next.</summary>
    protected static void Press(string text, int occurrence = 0, string typed = null)
    {
        GUI.press = text;
        GUI.pressOccurrence = occurrence;
        GUI.typed = typed;
        Frames(2);
    }

    /// <summary>A dialog prefab, kept out of the scene, with one screen that ends it.</summary>
    protected static GameObject DialogPrefab(string title, Action atStart = null)
    {
        var prefab = DialogUI.API_DialogCreate(true, 1);
        DialogUI.API_DialogAddNextScreen(prefab, 1, null, title, string.Empty, string.Empty, 6, false, false, false, false, false, false, 0, null, null, atStart, null, null);
        GameObject.scene.Remove(prefab);
        return prefab;
    }
}
