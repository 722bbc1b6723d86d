// Stand-in for Unity's UI, EventSystems and Events parts: widgets keep their values, and the host
// tells the EventSystem which object the player tapped. Part of the plain stand-in engine.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable { }

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        /// <summary>
        /// A plain field in this stub, while Unity's Image clamps fillAmount to 0..1 when it is
        /// set.
        /// </summary>
        public float fillAmount = 1f;
    }

    public class Slider : Selectable
    {
        float current;
        public SliderEvent onValueChanged = new SliderEvent();

        /// <summary>Kept within 0..1; listeners hear each change.</summary>
        public float value
        {
            get => current;
            set
            {
                value = Mathf.Clamp(value, 0f, 1f);
                if (value == current) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }

        public class SliderEvent : UnityEvent<float> { }
    }

    public class ScrollRect : Behaviour
    {
        /// <summary>
        /// A plain field in this stub, while in Unity it is a property that moves the scroll
        /// content.
        /// </summary>
        public float horizontalNormalizedPosition;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (var call in listeners.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        GameObject selected;

        public static EventSystem current => Object.FindObjectOfType<EventSystem>();

        public GameObject currentSelectedGameObject => selected;

        public void SetSelectedGameObject(GameObject selected) => this.selected = selected;
    }
}
