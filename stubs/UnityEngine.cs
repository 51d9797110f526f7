// Stand-in for the game engine's core (UnityEngine): objects, components, transforms and behaviours
// with the engine's life cycle (Awake, Start, Update, LateUpdate, coroutines, Invoke). It is not the
// engine: it holds only what src/ calls, plus what example/ and tests/ need to build scenes and run
// frames. The frame loop itself is in Frame_Loop.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public bool Destroyed;

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject copy = source.Copy(parent);
            if (copy.activeInHierarchy)
            {
                copy.Wake();
            }
            return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool a_null = (object)a == null || a.Destroyed;
            bool b_null = (object)b == null || b.Destroyed;
            if (a_null || b_null)
            {
                return a_null && b_null;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object a)
        {
            return a != null;
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        public List<Component> Components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform as its first component, whereas a new GameObject
            // in Unity gets a plain Transform.
            AddComponent<RectTransform>();
            Frame_Loop.Objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)Components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !Destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            Components.Add(component);
            // As in the engine, a behaviour added to a live active object wakes at once.
            if (component is MonoBehaviour behaviour && !Frame_Loop.Building && activeInHierarchy)
            {
                behaviour.Run_Awake();
            }
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in Components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public Component GetComponent(Type type)
        {
            return Components.Find(type.IsInstanceOfType);
        }

        public void SetActive(bool value)
        {
            // Here SetActive only wakes the object or stops its coroutines. It never calls
            // OnEnable or OnDisable, which Unity does.
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy)
            {
                Wake();
            }
            else if (was && !activeInHierarchy)
            {
                Each(gameObject => gameObject.Components.ForEach(component => (component as MonoBehaviour)?.StopAllCoroutines()));
            }
        }

        /// <summary>Runs Awake on every component of this object and its active children not yet awoken.</summary>
        public void Wake()
        {
            if (Frame_Loop.Building)
            {
                return;
            }
            Each(gameObject =>
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component component in gameObject.Components.ToArray())
                    {
                        (component as MonoBehaviour)?.Run_Awake();
                    }
                }
            });
        }

        /// <summary>Calls the action on this object and every object under it.</summary>
        public void Each(Action<GameObject> action)
        {
            action(this);
            foreach (Transform child in transform.Children.ToArray())
            {
                child.gameObject.Each(action);
            }
        }

        /// <summary>
        /// This marks the object and everything under it as destroyed at once, and leaves them in
        /// the hierarchy and in Frame_Loop.Objects. Unity's Object.Destroy waits until the end of
        /// the frame, calls OnDestroy and removes the object from the scene.
        /// </summary>
        public void Destroy()
        {
            Each(gameObject =>
            {
                gameObject.Destroyed = true;
                gameObject.Components.ForEach(component => component.Destroyed = true);
            });
        }

        /// <summary>Copies the whole hierarchy; references inside it point at the copy's counterparts.</summary>
        internal GameObject Copy(Transform parent)
        {
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy = Copy_Tree(map);
            copy.transform.SetParent(parent);
            copy.transform.localPosition = transform.localPosition;
            foreach (object item in map.Values)
            {
                if (item is Component component && !(item is Transform))
                {
                    component.Remap(map);
                }
            }
            return copy;
        }

        GameObject Copy_Tree(Dictionary<object, object> map)
        {
            // The copy keeps the source's name, whereas Unity's Instantiate adds "(Clone)" to it.
            GameObject copy = new GameObject(name);
            copy.active = active;
            map[this] = copy;
            Transform source = transform;
            Transform target = copy.transform;
            map[source] = target;
            target.localPosition = source.localPosition;
            target.localScale = source.localScale;
            target.rotation = source.rotation;
            target.sizeDelta = source.sizeDelta;
            for (int i = 1; i < Components.Count; i++)
            {
                Component clone = Components[i].Clone();
                clone.gameObject = copy;
                copy.Components.Add(clone);
                map[Components[i]] = clone;
            }
            foreach (Transform child in source.Children)
            {
                child.gameObject.Copy_Tree(map).transform.SetParent(target);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Clone()
        {
            Component clone = (Component)MemberwiseClone();
            clone.Destroyed = false;
            return clone;
        }

        /// <summary>Points fields that referred inside the original hierarchy at the copy's objects; events are fresh.</summary>
        internal void Remap(Dictionary<object, object> map)
        {
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(this);
                    if (value is Events.UnityEventBase)
                    {
                        field.SetValue(this, Activator.CreateInstance(value.GetType()));
                    }
                    else if (value is Object && map.ContainsKey(value))
                    {
                        field.SetValue(this, map[value]);
                    }
                    else if (value is IList list && field.FieldType.IsGenericType && !(value is Array))
                    {
                        IList copy = (IList)Activator.CreateInstance(value.GetType());
                        foreach (object item in list)
                        {
                            copy.Add(item != null && map.ContainsKey(item) ? map[item] : item);
                        }
                        field.SetValue(this, copy);
                    }
                    else if (value is Array array)
                    {
                        Array copy = (Array)array.Clone();
                        for (int i = 0; i < array.Length && array.Rank == 1; i++)
                        {
                            object item = array.GetValue(i);
                            if (item != null && map.ContainsKey(item))
                            {
                                copy.SetValue(map[item], i);
                            }
                        }
                        field.SetValue(this, copy);
                    }
                }
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        public List<Transform> Children = new List<Transform>();
        Transform parent_transform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;
        /// <summary>
        /// The rotation and localEulerAngles fields are kept apart and setting one does not change
        /// the other, whereas in Unity both describe the same rotation.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        public Vector2 sizeDelta;

        public Transform parent
        {
            get { return parent_transform; }
            set { SetParent(value); }
        }

        public Vector3 position
        {
            // World position is the sum of the local positions up the chain. The parents' rotation
            // and scale are ignored, whereas Unity applies them.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public int childCount
        {
            get { return Children.Count; }
        }

        public void SetParent(Transform parent)
        {
            parent_transform?.Children.Remove(this);
            parent_transform = parent;
            parent?.Children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return Children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return Children.ToArray().GetEnumerator();
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        public MonoBehaviour Owner;
        public Stack<IEnumerator> Steps = new Stack<IEnumerator>();
        public float Wake_Time;
    }

    public class MonoBehaviour : Behaviour
    {
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        public bool Awoken;
        public bool Started;

        internal override Component Clone()
        {
            MonoBehaviour clone = (MonoBehaviour)base.Clone();
            clone.Awoken = false;
            clone.Started = false;
            return clone;
        }

        internal void Run_Awake()
        {
            if (!Awoken)
            {
                Awoken = true;
                Call("Awake");
            }
        }

        /// <summary>Calls the named method of this behaviour, private ones too, logging what it throws.</summary>
        public void Call(string method)
        {
            MethodInfo info;
            if (!methods.TryGetValue((GetType(), method), out info))
            {
                for (Type type = GetType(); info == null && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(GetType(), method)] = info;
            }
            if (info != null)
            {
                Frame_Loop.Guard(() => info.Invoke(this, null));
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
                return null;
            }
            Coroutine coroutine = new Coroutine { Owner = this };
            coroutine.Steps.Push(routine);
            Frame_Loop.Coroutines.Add(coroutine);
            Frame_Loop.Step(coroutine);
            return coroutine;
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            Frame_Loop.Coroutines.Remove(coroutine);
        }

        public void StopAllCoroutines()
        {
            Frame_Loop.Coroutines.RemoveAll(coroutine => coroutine.Owner == this);
        }

        public void Invoke(string methodName, float time)
        {
            Frame_Loop.Invokes.Add(new Frame_Loop.Pending_Invoke { Owner = this, Method = methodName, Time = Frame_Loop.Time + time });
        }

        public void CancelInvoke(string methodName)
        {
            Frame_Loop.Invokes.RemoveAll(invoke => invoke.Owner == this && invoke.Method == methodName);
        }
    }

    public class WaitForSeconds
    {
        public float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;

        public static Camera main
        {
            get
            {
                // This returns the first camera found on any object that is not destroyed. Tags
                // and enabled are ignored, whereas Unity's Camera.main looks for an enabled camera
                // tagged MainCamera.
                foreach (GameObject gameObject in Frame_Loop.Objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null && !gameObject.Destroyed)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;

        public void Play()
        {
            // No sound plays, and isPlaying stays true until Stop is called, whereas in Unity it
            // turns false when a clip that does not loop ends.
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Material : Object
    {
        public Dictionary<string, float> Floats = new Dictionary<string, float>();

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            Floats = new Dictionary<string, float>(source.Floats);
        }

        public float GetFloat(string name)
        {
            float value;
            Floats.TryGetValue(name, out value);
            return value;
        }

        public void SetFloat(string name, float value)
        {
            Floats[name] = value;
        }
    }

    public class Sprite : Object
    {
    }

    public class Font : Object
    {
    }

    public enum KeyCode
    {
        None,
        Space
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Frame_Loop.Key_Down == key && key != KeyCode.None;
        }
    }

    public static class Application
    {
        /// <summary>
        /// This is a fixed relative folder name, whereas Unity gives an absolute path that depends
        /// on the platform.
        /// </summary>
        public static string persistentDataPath = "save";
        public static bool Quit_Asked;

        public static void Quit()
        {
            // This only sets a flag that Frame_Loop.Run checks before its next frame. Nothing else
            // stops.
            Quit_Asked = true;
        }
    }

    public static class Debug
    {
        public static List<string> Logged = new List<string>();

        public static void Log(object message)
        {
            // Messages are stored in Logged and never printed, unlike Unity, which writes them to
            // its console and log.
            Logged.Add(message == null ? "Null" : message.ToString());
        }
    }

    public static class JsonUtility
    {
        /// <summary>The public fields of the object as JSON.</summary>
        public static string ToJson(object obj)
        {
            // Only the public fields are written, and nested values are left to System.Text.Json.
            // Unity's JsonUtility also writes private fields marked with SerializeField.
            Dictionary<string, object> fields = new Dictionary<string, object>();
            foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                fields[field.Name] = field.GetValue(obj);
            }
            return System.Text.Json.JsonSerializer.Serialize(fields);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.Serialization
{
    // The game imports this namespace but uses nothing from it; a namespace needs a type to exist.
    internal static class Namespace_Marker
    {
    }
}

namespace UnityEngine.Diagnostics
{
    internal static class Namespace_Marker
    {
    }
}
