// Stand-in for the Unity engine's object model (UnityEngine): game objects, transforms, components
// and MonoBehaviour with Invoke and coroutines. It is not a rebuilt engine: nothing is drawn, and the
// frame loop, scenes and contacts are driven by the host through StandIn.Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        /// <summary>
        /// Unity's == makes a destroyed object compare equal to null. This class has no such
        /// operator, so a destroyed object never tests as null.
        /// </summary>
        internal bool destroyed;

        // A destroyed object gets no further call; its C# object stays usable, as in Unity.
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                Engine.DestroyObject(go);
            }
            else if (obj is Component component)
            {
                // The component goes at once, where Unity's Destroy removes it only after the
                // current frame's Update loop.
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.kept = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied: any other original fails the cast, where Unity also
            // clones components.
            return (T)(Object)Engine.Copy((GameObject)(Object)original, null);
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>
        /// Gives the bare name, where Unity adds the type in brackets.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        // A UI object asks for a RectTransform by naming it among the types, as in Unity.
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            Engine.Register(this);
            foreach (Type type in types.Where(t => t != typeof(RectTransform)))
            {
                AddComponent(type);
            }
        }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy)
            {
                Engine.Wake(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
            {
                Engine.WakeNew(behaviour);
            }
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public IEnumerable<T> GetComponents<T>()
        {
            return components.OfType<T>().ToList();
        }

        // Active objects only, by name or by a "parent/child" path.
        public static GameObject Find(string name)
        {
            return Engine.Find(name, true);
        }

        // Calls the named method, private ones included, on every script of this object.
        public void SendMessage(string methodName, object value = null)
        {
            Engine.Send(this, methodName, value == null ? new object[0] : new[] { value }, true);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            // Keeps the local position, rotation and scale, so the world ones move with the new
            // parent; Unity's parent setter keeps the world ones instead.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform root
        {
            get { return parent == null ? this : parent.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.ToWorld(localPosition); }
            set { localPosition = parent == null ? value : parent.ToLocal(value); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        Vector3 ToWorld(Vector3 point)
        {
            Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
            return parent == null ? p : parent.ToWorld(p);
        }

        Vector3 ToLocal(Vector3 point)
        {
            Vector3 p = Quaternion.Inverse(localRotation) * ((parent == null ? point : parent.ToLocal(point)) - localPosition);
            return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: setting it calls no OnEnable or OnDisable, unlike Unity's enabled
        /// property.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.time + time, repeat = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
        }

        public void CancelInvoke()
        {
            Engine.timers.RemoveAll(t => t.owner == this && t.method != null);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Timer { owner = this, routine = routine });
            return new Coroutine();
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public sealed class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }
}
