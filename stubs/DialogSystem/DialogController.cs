// Stand-in for the dialog system's dialog: a GameObject's numbered screens, shown through DialogUI.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DialogController : MonoBehaviour
{
    public bool autoPlay;
    public int firstScreen = 1;
    public Dictionary<int, DialogScreen> screens = new Dictionary<int, DialogScreen>();
    internal bool played;

    /// <summary>An auto-play dialog plays by itself once it starts, after the one that shows.</summary>
    public virtual void Start()
    {
        if (autoPlay && !played) DialogUI.API_PlayDialog(this);
    }

    public virtual void Play() => DialogUI.Show(this);
}
