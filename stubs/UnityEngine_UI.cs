// Stand-in for the game engine's UI toolkit and events (UnityEngine.UI, UnityEngine.Events): the
// members src/ calls, plus Button.Click for example/ and tests/ to press a button. Not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T>(T value);

    public class UnityEventBase
    {
    }

    public class UnityEvent : UnityEventBase
    {
        List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction listener)
        {
            listeners.Add(listener);
        }

        public void Invoke()
        {
            foreach (UnityAction listener in listeners.ToArray())
            {
                Frame_Loop.Guard(() => listener());
            }
        }
    }

    public class UnityEvent<T> : UnityEventBase
    {
        List<UnityAction<T>> listeners = new List<UnityAction<T>>();

        public void AddListener(UnityAction<T> listener)
        {
            listeners.Add(listener);
        }

        public void Invoke(T value)
        {
            foreach (UnityAction<T> listener in listeners.ToArray())
            {
                Frame_Loop.Guard(() => listener(value));
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public static Material Default_Material = new Material { name = "Default UI Material" };
        public Color color = Color.white;
        Material own_material;

        public Material material
        {
            get { return own_material ?? Default_Material; }
            set { own_material = value; }
        }
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();

        /// <summary>A player's click: the listeners run only while the button's object is active in the hierarchy.</summary>
        public bool Click()
        {
            // Only the object's activeInHierarchy is checked here; Unity's own Button also ignores
            // a press while the component is disabled or not interactable.
            if (!gameObject.activeInHierarchy)
            {
                return false;
            }
            onClick.Invoke();
            return true;
        }
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    public class Scrollbar : Behaviour
    {
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        float current;

        public float value
        {
            get { return current; }
            set
            {
                if (value != current)
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}
