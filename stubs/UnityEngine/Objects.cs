// Stand-in for the Unity engine's scene objects and components (not the engine): only the members
// the scripts call, plus the scene list the frame loop in Engine.cs runs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        /// <summary>Removes obj at the end of the frame that is delay seconds away.</summary>
        public static void Destroy(Object obj, float delay = 0) => Engine.destroys.Add((obj, Engine.clock + delay));

        public static void DestroyImmediate(Object obj)
        {
            if (obj is GameObject g) GameObject.scene.Remove(g);
            else if (obj is Component c) c.gameObject.components.Remove(c);
        }

        /// <summary>Copies a GameObject, in the scene or kept out of it, with its components into the scene.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                if (k is MonoBehaviour b) b.awoken = b.started = false;
                copy.components.Add(k);
            }
            return (T)(Object)copy;
        }
    }

    public class GameObject : Object
    {
        /// <summary>Every object of the loaded scene, active or not; a prefab is one taken out of it.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();

        public string tag = "Untagged";
        public bool active = true;
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.active && g.name == name);

        public static GameObject FindWithTag(string tag) => scene.FirstOrDefault(g => g.active && g.tag == tag);

        /// <summary>Calls the method on each script of this object that has it, as a coroutine where it
        /// returns IEnumerator.</summary>
        public void SendMessage(string method, object value = null)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                object result = value == null ? Engine.Call(b, method) : Engine.Call(b, method, value);
                if (result is IEnumerator routine) b.StartCoroutine_Auto(routine);
            }
        }

        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Collider collider => GetComponent<Collider>();
        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        /// <summary>Stands for its GameObject's flag, as Camera and GUITexture use it.</summary>
        public bool active
        {
            get => gameObject.active;
            set => gameObject.active = value;
        }

        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.audio;
        public Collider collider => gameObject.collider;
        public Renderer renderer => gameObject.renderer;
        public Rigidbody rigidbody => gameObject.rigidbody;
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine_Auto(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, steps = routine });
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 point)
        {
            if ((point - position).magnitude > 0) rotation = Quaternion.LookRotation(point - position);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play() => played.Add(clip);
    }

    public class AnimationClip : Object
    {
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        /// <summary>The name of the clip that plays last.</summary>
        public string playing;
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string clipName] => states.TryGetValue(clipName, out var s) ? s : states[clipName] = new AnimationState();

        public void Play() => playing = clip.name;
        public void Play(string clipName) => playing = clipName;
        public void CrossFade(string clipName) => playing = clipName;
    }

    public class Material : Object
    {
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetFloat(string property, float value) => floats[property] = value;
        public void SetTextureOffset(string property, Vector2 offset) => offsets[property] = offset;
    }

    public class Renderer : Component
    {
        public Material[] materials = { new Material() };

        public Material material => materials[0];
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public class Camera : Behaviour
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUITexture : Behaviour
    {
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
