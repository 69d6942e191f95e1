// Stand-in for the game engine's API (not the engine): the frame loop, life-cycle messages, coroutines, Time, and the driver that hosts and tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Fixed frame time, so runs are repeatable.</summary>
        public static float deltaTime
        {
            get { return 1f / 60f; }
        }

        /// <summary>Seconds since the start: frame n runs at n/60 (0 before the first Step).</summary>
        public static float time
        {
            get { return (float)Engine.Now; }
        }
    }

    public class YieldInstruction
    {
    }

    /// <summary>What StartCoroutine returns.</summary>
    public sealed class Coroutine : YieldInstruction
    {
    }

    /// <summary>Resumes the coroutine at the end of the frame, after LateUpdate and OnGUI.</summary>
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// The driver: what the engine itself does, called by the host program and the tests.
    /// A frame (Step) runs, in order: pending scene loads, Start for scripts not yet
    /// started, OnMouseOver on the hovered object, Update, LateUpdate, OnGUI for each key typed
    /// with TypeKey, coroutines resumed after WaitForEndOfFrame, then the objects marked by Destroy
    /// are destroyed. Time.time is advanced by Time.deltaTime at the start of each Step. An
    /// exception thrown by a script is written to the console and the frame goes on, as the engine does.
    /// </summary>
    public static class Engine
    {
        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> toDestroy = new List<Object>();
        static List<Routine> endOfFrame = new List<Routine>();
        static readonly List<int> pendingLoads = new List<int>();
        static readonly Queue<Event> typed = new Queue<Event>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        static GameObject hovered;
        static int frame;

        internal static double Now
        {
            get { return frame / 60.0; }
        }

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            frame++;
            Input.BeginFrame();

            List<int> loads = new List<int>(pendingLoads);
            pendingLoads.Clear();
            foreach (int load in loads) LoadScene(load);

            foreach (MonoBehaviour mb in Running())
            {
                if (!mb.started && Runs(mb))
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            }

            if (hovered != null && hovered.activeInHierarchy) SendAll(hovered, "OnMouseOver");

            foreach (MonoBehaviour mb in Running())
            {
                if (mb.started && Runs(mb)) Send(mb, "Update");
            }

            foreach (MonoBehaviour mb in Running())
            {
                if (mb.started && Runs(mb)) Send(mb, "LateUpdate");
            }

            while (typed.Count > 0)
            {
                Event.current = typed.Dequeue();
                foreach (MonoBehaviour mb in Running())
                {
                    if (Runs(mb)) Send(mb, "OnGUI");
                }
                Event.current = null;
            }

            List<Routine> ends = endOfFrame;
            endOfFrame = new List<Routine>();
            foreach (Routine r in ends) Resume(r);

            while (toDestroy.Count > 0)
            {
                Object o = toDestroy[0];
                toDestroy.RemoveAt(0);
                DestroyNow(o);
            }
        }

        /// <summary>Back to a fresh state: every object (kept ones too) is dropped without messages; scene handlers, scene 0, time, input, Event.current and the Random seed are reset. PlayerPrefs (with the screen's resolution) is not touched.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            toDestroy.Clear();
            endOfFrame.Clear();
            pendingLoads.Clear();
            typed.Clear();
            hovered = null;
            frame = 0;
            SceneManager.ResetState();
            Input.ResetState();
            Event.current = null;
            Random.InitState(0);
        }

        /// <summary>A click on the object's collider: OnMouseDown to its scripts (the object must be active).</summary>
        public static void Click(GameObject go)
        {
            if (go != null && go.activeInHierarchy) SendAll(go, "OnMouseDown");
        }

        /// <summary>The mouse moves onto the object: OnMouseExit to the one it leaves, OnMouseEnter and OnMouseOver to this one, then OnMouseOver each frame until Leave or another Hover.</summary>
        public static void Hover(GameObject go)
        {
            if (go == null || !go.activeInHierarchy) return;
            if (hovered != go)
            {
                Leave(hovered);
                hovered = go;
                SendAll(go, "OnMouseEnter");
            }
            SendAll(go, "OnMouseOver");
        }

        /// <summary>The mouse leaves the object: OnMouseExit.</summary>
        public static void Leave(GameObject go)
        {
            if (hovered == go) hovered = null;
            if (go != null && go.activeInHierarchy) SendAll(go, "OnMouseExit");
        }

        /// <summary>One drag step with the button held after OnMouseDown on the object: OnMouseDrag (set Input's mouse position first).</summary>
        public static void Drag(GameObject go)
        {
            if (go != null && go.activeInHierarchy) SendAll(go, "OnMouseDrag");
        }

        /// <summary>During the next Step, OnGUI runs with Event.current a KeyDown event for this key and character.</summary>
        public static void TypeKey(KeyCode k, char c)
        {
            typed.Enqueue(new Event { type = EventType.KeyDown, keyCode = k, character = c });
        }

        // ---- objects and the life cycle ----

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static List<GameObject> AllObjects()
        {
            return new List<GameObject>(objects);
        }

        static List<MonoBehaviour> Running()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour mb) list.Add(mb);
                }
            }
            return list;
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            if (active) Activate(go);
            else Deactivate(go);
        }

        static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed && go.activeInHierarchy) Wake(mb);
            }
            foreach (Transform child in go.transform.ChildList.ToArray())
            {
                if (child.gameObject.activeInHierarchy) Activate(child.gameObject);
            }
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed)
                {
                    if (mb.enabled) Send(mb, "OnDisable");
                    StopCoroutines(mb);
                }
            }
            foreach (Transform child in go.transform.ChildList.ToArray())
            {
                if (child.gameObject.activeSelf) Deactivate(child.gameObject);
            }
        }

        /// <summary>Awake (once) then OnEnable, for a script whose object is active.</summary>
        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        internal static void MarkForDestroy(Object o)
        {
            if (!toDestroy.Contains(o)) toDestroy.Add(o);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                if (go.activeInHierarchy) Deactivate(go);
                DestroyTree(go);
                go.transform.Detach();
            }
            else if (o is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted.");
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnDisable");
                    if (mb.awoken) Send(mb, "OnDestroy");
                    StopCoroutines(mb);
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else
            {
                o.destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform.ChildList.ToArray()) DestroyTree(child.gameObject);
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.awoken && !mb.destroyed) Send(mb, "OnDestroy");
                    StopCoroutines(mb);
                }
                c.destroyed = true;
            }
            go.destroyed = true;
            objects.Remove(go);
            if (hovered == go) hovered = null;
        }

        // ---- scenes ----

        internal static void LoadScene(int index)
        {
            foreach (GameObject go in AllObjects())
            {
                if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            }
            SceneManager.Activate(index);
        }

        internal static void LoadSceneNextFrame(int index)
        {
            pendingLoads.Add(index);
        }

        // ---- messages ----

        /// <summary>A parameterless instance method declared by the script's class or a base class below MonoBehaviour, public or not.</summary>
        internal static MethodInfo FindMessage(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            if (messages.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (found != null) break;
            }
            messages[key] = found;
            return found;
        }

        internal static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMessage(mb.GetType(), message);
            if (m == null) return;
            try
            {
                m.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        /// <summary>A mouse message, as the engine sends it to every script of the object (disabled ones too).</summary>
        static void SendAll(GameObject go, string message)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed) Send(mb, message);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Resume(new Routine { owner = owner, body = body });
            return new Coroutine();
        }

        static void Resume(Routine r)
        {
            if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) return;
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            if (more && r.body.Current is WaitForEndOfFrame) endOfFrame.Add(r);
        }

        static void StopCoroutines(MonoBehaviour mb)
        {
            endOfFrame.RemoveAll(r => r.owner == mb);
        }
    }
}
