// Stand-in for the Unity engine: only what the scripts call. Nothing is drawn, no physics or sound
// runs; scenes, frames and messages are played by the host through Engine and Application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) { this.name = name; all.Add(this); }

        // Deactivating a GameObject also stops all coroutines attached to it.
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Engine.routines.RemoveAll(r => r.owner == this);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components) if (c is T) return (T)c;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) { return all.Find(g => g.activeSelf && g.name == name); }

        public static GameObject[] FindGameObjectsWithTag(string tag) { return all.FindAll(g => g.activeSelf && g.tag == tag).ToArray(); }

        public void SendMessage(string methodName, object value = null)
        {
            // A name with no matching method is ignored without a word here, whereas Unity's
            // default SendMessage logs an error when no component receives it.
            foreach (Component c in components.ToArray()) if (c is MonoBehaviour m) m.Call(methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal object Call(string methodName, object value = null)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return null;
            ParameterInfo[] ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { ps[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, ps[0].ParameterType) };
            return m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // Invoke goes on when the object is deactivated; coroutines stop.
        public void Invoke(string methodName, float time) { Engine.Start(null, Later(methodName, time)); }

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Call(methodName);
        }

        public void StartCoroutine(IEnumerator routine) { Engine.Start(gameObject, routine); }

        public void StartCoroutine(string methodName, object value) { StartCoroutine((IEnumerator)Call(methodName, value)); }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // The host's side of the engine: the scene hook and the frames.
    public static class Engine
    {
        public static Action<int> buildScene;

        internal class Routine { public GameObject owner; public IEnumerator body; public float due; }

        internal static List<Routine> routines = new List<Routine>();

        internal static void Start(GameObject owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            if (!r.body.MoveNext()) { routines.Remove(r); return; }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.due = Time.time + (wait == null ? 0 : wait.seconds);
        }

        // One frame of the given seconds: scaled time moves on, Update runs, then what waits comes due.
        public static void Play(float seconds)
        {
            Time.time += seconds * Time.timeScale;
            foreach (GameObject go in GameObject.all.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (go.activeSelf && c is MonoBehaviour m && m.enabled) m.Call("Update");
            foreach (Routine r in routines.ToArray())
                if (r.due <= Time.time && routines.Contains(r)) Step(r);
        }
    }

    public static class Time { public static float timeScale = 1, time; }

    public static class Application
    {
        public static int loadedLevel;

        public static void LoadLevel(int index)
        {
            GameObject.all.Clear();
            Engine.routines.Clear();
            loadedLevel = index;
            Engine.buildScene(index);
            // Only Awake is sent; Unity also calls Start before an object's first Update, which
            // this stub never does.
            foreach (GameObject go in GameObject.all.ToArray()) if (go.activeSelf) go.SendMessage("Awake");
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, whereas Unity writes PlayerPrefs to disk, so these values last only
        /// while the process runs.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
    }

    public class Collider : Component { public bool enabled = true; }

    public class BoxCollider : Collider { }

    public class Rigidbody : Component { public Vector3 velocity; public bool isKinematic; }

    public class AudioSource : Behaviour { public void Play() { } }

    public class Animation : Behaviour
    {
        string playing;
        public void Play(string animation) { playing = animation; }
        public bool IsPlaying(string name) { return playing == name; }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour { public float value; }

    public class Text : Behaviour { public string text; }
}
