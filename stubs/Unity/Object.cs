// Stand-in for the Unity engine: objects, components, behaviours and transforms.
// Only what the game's scripts and the example's host call; the frame loop is in Engine.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A destroyed or missing object tests false.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Engine.Clone(original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Engine.Clone(original);
            Transform t = copy.Owner.transform;
            t.position = position;
            // Only the z turn of the rotation reaches the copy in this stub; Unity applies the
            // whole rotation.
            t.angle = rotation.EulerZ();
            return copy;
        }

        public static void Destroy(Object obj) { Engine.Destroy(obj); }

        public static void Destroy(Object obj, float t) { Engine.Later(t, () => Engine.Destroy(obj)); }

        public static void DontDestroyOnLoad(Object target)
        {
            target.Owner.kept = true;
        }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        internal object MemberwiseCopy() { return MemberwiseClone(); }

        // The object itself, or the object a component is on.
        internal GameObject Owner { get { return this as GameObject ?? ((Component)this).gameObject; } }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        bool active = true;
        internal bool prefab, kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Type t = components.FirstOrDefault(c => typeof(Transform).IsAssignableFrom(c)) ?? typeof(Transform);
            Attach((Component)Activator.CreateInstance(t));
            Engine.objects.Add(this);
            foreach (Type c in components.Where(c => c != t))
                AddComponent(c);
        }

        internal GameObject() { Engine.objects.Add(this); }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        internal bool InScene { get { return !destroyed && !Root.prefab; } }
        internal GameObject Root { get { return transform.parent == null ? this : transform.parent.gameObject.Root; } }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            // Going inactive triggers nothing here, while Unity sends OnDisable then.
            if (!was && activeInHierarchy)
                Engine.Activate(this);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            if (c is MonoBehaviour m && activeInHierarchy && InScene && !Engine.building)
                Engine.Wake(m);
            return c;
        }

        public static GameObject Find(string name)
        {
            // Names are matched exactly here; Unity also reads a name containing '/' as a path
            // down the hierarchy.
            return Engine.objects.FirstOrDefault(g => g.name == name && g.InScene && g.activeInHierarchy);
        }

        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
                Engine.Send(m, methodName);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                bool was = isEnabled;
                isEnabled = value;
                // Turning a behaviour off sends nothing in this stub, while Unity calls OnDisable.
                if (!was && value && this is MonoBehaviour m && m.awoken && gameObject.activeInHierarchy && gameObject.InScene)
                    Engine.Send(m, "OnEnable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, 0); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke() { Engine.timers.RemoveAll(t => t.owner == this); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        internal float angle;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            // Parent rotation and scale are ignored here, unlike Unity: world position is just the
            // parent's plus the local offset.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        float WorldAngle { get { return parentTransform == null ? angle : parentTransform.WorldAngle + angle; } }

        public Vector3 eulerAngles { get { return new Vector3(0, 0, ((WorldAngle % 360) + 360) % 360); } }

        public Transform parent { get { return parentTransform; } }

        // A copy made by Instantiate starts with no parent and no children of its own.
        internal void Detach()
        {
            children = new List<Transform>();
            parentTransform = null;
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// Only direct children with the exact name are found; Unity's Transform.Find also follows
        /// a '/' path.
        /// </summary>
        public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }

        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null)
                newParent.children.Add(this);
            position = world;
        }

        /// <summary>
        /// The x and y angles are dropped, so eulerAngles always reports 0 for them; Unity rotates
        /// about all three axes.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) { angle += zAngle; }

        // Moves in the object's own space: the step turns with the object's rotation.
        public void Translate(Vector3 translation)
        {
            double r = WorldAngle * Math.PI / 180;
            float cos = (float)Math.Cos(r), sin = (float)Math.Sin(r);
            position += new Vector3(translation.x * cos - translation.y * sin, translation.x * sin + translation.y * cos, translation.z);
        }
    }

    public class RectTransform : Transform
    {
    }
}
