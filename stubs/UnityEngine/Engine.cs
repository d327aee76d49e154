// Stand-in for the Unity engine's frame loop (not the engine): the host builds GameObjects and calls
// Engine.Frame() once a frame; the loop sends each script its messages by name, as the engine does.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float due;
            public int frame;
        }

        internal static float clock;
        internal static int frameCount;
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();

        /// <summary>Runs one frame of deltaTime seconds.</summary>
        public static void Frame(float deltaTime = 0.02f)
        {
            frameCount++;
            clock += deltaTime;
            Time.deltaTime = deltaTime;
            Time.timeSinceLevelLoad += deltaTime;
            foreach (var b in Scripts().Where(b => !b.awoken))
            {
                b.awoken = true;
                Send(b, "Awake");
                Send(b, "Main");
            }
            foreach (var b in Scripts().Where(b => !b.started))
            {
                b.started = true;
                if (Send(b, "Start") is IEnumerator start) b.StartCoroutine_Auto(start);
            }
            foreach (var b in Scripts()) Send(b, "FixedUpdate");
            foreach (var b in Scripts()) Send(b, "Update");
            foreach (var r in routines.Where(r => r.frame < frameCount && r.due <= clock).ToList())
            {
                routines.Remove(r);
                if (GameObject.scene.Contains(r.owner.gameObject)) Resume(r);
            }
            foreach (var d in destroys.Where(d => d.due <= clock).ToList())
            {
                destroys.Remove(d);
                Object.DestroyImmediate(d.target);
            }
            foreach (var g in GameObject.scene.Where(g => g.active && g.rigidbody != null))
                g.transform.position += g.rigidbody.velocity * deltaTime;
            GUI.texts.Clear();
            GUI.textures.Clear();
            GUI.color = Color.white;
            foreach (var b in Scripts()) Send(b, "OnGUI");
            Gizmos.lines.Clear();
            if (Application.isEditor) foreach (var b in Scripts()) Send(b, "OnDrawGizmos");
            Input.keysUp.Clear();
            Input.mouseButtonsUp.Clear();
            Input.anyKey = false;
            GUI.press = GUI.typed = null;
            GUI.pressOccurrence = 0;
        }

        /// <summary>Runs a coroutine to its next yield and books when it goes on.</summary>
        internal static void Resume(Routine r)
        {
            if (!r.steps.MoveNext()) return;
            r.frame = frameCount;
            r.due = clock + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
            routines.Add(r);
        }

        /// <summary>Empties the scene and the engine's state for a new run.</summary>
        public static void Reset()
        {
            GameObject.scene.Clear();
            routines.Clear();
            destroys.Clear();
            PlayerPrefs.values.Clear();
            Time.timeSinceLevelLoad = 0;
            Application.isEditor = false;
            Application.loadedLevelName = null;
        }

        static List<MonoBehaviour> Scripts() =>
            GameObject.scene.Where(g => g.active).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static object Send(MonoBehaviour b, string message)
        {
            if (!b.gameObject.active || !GameObject.scene.Contains(b.gameObject) || !b.gameObject.components.Contains(b)) return null;
            return Call(b, message);
        }

        /// <summary>Calls the script's public method of that name that takes these arguments, if it has one.</summary>
        internal static object Call(MonoBehaviour b, string method, params object[] args)
        {
            var m = b.GetType().GetMethods().FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            return m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
