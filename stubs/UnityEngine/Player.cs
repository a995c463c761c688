// Stand-in for Unity's player loop, not Unity: the host's part. Frame() runs one frame at 60 frames
// a second; Clear() empties the scene. Until the first frame after Clear(), the scene is loading and
// no script is called, so the host can set the inspector's fields first.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
        internal static int frame;
        internal static bool loading = true;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Clear()
        {
            roots.Clear();
            coroutines.Clear();
            destroys.Clear();
            frame = 0;
            Time.time = 0f;
            loading = true;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Frame();
        }

        public static void Frame()
        {
            frame++;
            // Time.time moves by exactly 1/60 s per frame and reads 0 on the first frame after
            // Clear; Unity's Time.time follows the real clock, scaled.
            Time.time = (frame - 1) / 60f;
            loading = false;
            foreach (MonoBehaviour b in Behaviours()) Wake(b);
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.started && b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
            foreach (Coroutine co in coroutines.ToList()) if (!co.done && co.Ready()) co.Step();
            coroutines.RemoveAll(co => co.done);
            foreach (var d in destroys.ToList())
            {
                if (d.time > Time.time + 0.0001f) continue;
                destroys.Remove(d);
                GameObject go = d.obj as GameObject ?? (d.obj as Component)?.gameObject;
                if (go == null || go.destroyed) continue;
                // A destroyed object is only marked and unlinked, and neither OnDisable nor
                // OnDestroy is called on its behaviours, whereas Unity calls both.
                foreach (GameObject dead in Tree(go)) dead.destroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                roots.Remove(go);
                coroutines.ForEach(co => co.done |= co.owner.gameObject.destroyed);
            }
        }

        // Depth first, in hierarchy order.
        internal static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform)
                foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        internal static List<GameObject> ActiveObjects()
        {
            return roots.ToList().SelectMany(Tree).Where(go => go.activeInHierarchy).ToList();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return ActiveObjects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        // Awake once, then OnEnable, for a behaviour that is active and enabled.
        internal static void Wake(MonoBehaviour b)
        {
            if (!b.gameObject.activeInHierarchy) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled && !b.onEnabled && b.gameObject.activeInHierarchy)
            {
                b.onEnabled = true;
                Call(b, "OnEnable");
            }
        }

        internal static void Activated(GameObject go)
        {
            if (loading || !go.activeInHierarchy) return;
            foreach (GameObject g in Tree(go).ToList())
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Wake(b);
        }

        // OnDisable for what was enabled, and the coroutines stop.
        internal static void Deactivated(GameObject go)
        {
            foreach (GameObject g in Tree(go).ToList())
            {
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
                {
                    b.StopAllCoroutines();
                    if (b.onEnabled) Call(b, "OnDisable");
                }
            }
        }

        // Calls a message by name, private or not, on the type or its bases; an exception is logged.
        internal static void Call(MonoBehaviour b, string message)
        {
            if (message == "OnDisable") b.onEnabled = false;
            Type type = b.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[(type, message)] = method;
            }
            try
            {
                method?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
