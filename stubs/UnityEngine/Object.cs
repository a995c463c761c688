// Stand-in for Unity's UnityEngine, not Unity: the object model the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static implicit operator bool(Object obj) { return obj != null && !obj.IsDestroyed(); }

        internal virtual bool IsDestroyed() { return destroyed; }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static T Instantiate<T>(T original) where T : Object { return Instantiate(original, null); }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // Only a GameObject can be cloned here; Unity also accepts a component, cloning its
            // game object and returning the copy's matching component.
            GameObject clone = ((GameObject)(Object)original).Clone(parent);
            Player.Activated(clone);
            return (T)(Object)clone;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t) { Player.destroys.Add((obj, Time.time + t)); }

        internal object CloneFields() { return MemberwiseClone(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new RectTransform { gameObject = this });
            Player.roots.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public string tag = "Untagged";
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (before == activeInHierarchy) return;
            if (value) Player.Activated(this);
            else Player.Deactivated(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T found) return found;
            return default(T);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy && !Player.loading && c is MonoBehaviour b) Player.Wake(b);
            return c;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            foreach (GameObject go in Player.ActiveObjects()) if (go.tag == tag) return go;
            return null;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Player.ActiveObjects()) if (go.name == name) return go;
            return null;
        }

        // A copy of this object, its components' field values and its children.
        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, active = active };
            copy.components.Clear();
            foreach (Component c in components)
            {
                // Fields are copied shallowly, so references to objects inside the original
                // hierarchy still point at the originals; Unity's Instantiate redirects such
                // references to the matching copies.
                Component cc = (Component)c.CloneFields();
                cc.gameObject = copy;
                cc.Reset();
                copy.components.Add(cc);
            }
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Transform child in transform) child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        internal override bool IsDestroyed() { return gameObject.destroyed; }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        // Called on a fresh copy made by Instantiate.
        internal virtual void Reset() { }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour b && gameObject.activeInHierarchy && !Player.loading)
                {
                    if (value) Player.Wake(b);
                    else if (b.onEnabled) Player.Call(b, "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, onEnabled;

        internal override void Reset() { awoken = started = onEnabled = false; }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = this, routine = routine };
            co.stack.Push(routine);
            Player.coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in Player.coroutines) if (co.owner == this && co.routine == routine) co.done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in Player.coroutines) if (co.owner == this) co.done = true;
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int afterFrame;
        internal float untilTime;

        // Runs until the next yield that waits: a yielded IEnumerator runs first, to its end.
        internal void Step()
        {
            try
            {
                while (!done)
                {
                    IEnumerator top = stack.Peek();
                    if (!top.MoveNext())
                    {
                        stack.Pop();
                        done = stack.Count == 0;
                        continue;
                    }
                    if (top.Current is IEnumerator inner) { stack.Push(inner); continue; }
                    afterFrame = Player.frame;
                    untilTime = top.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
                    return;
                }
            }
            catch (Exception e)
            {
                done = true;
                Debug.Log(e);
            }
        }

        internal bool Ready() { return Player.frame > afterFrame && Time.time >= untilTime - 0.0001f; }
    }

    public class WaitForEndOfFrame { }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
