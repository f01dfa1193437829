// Stand-in for Unity's UI controls (UnityEngine.UI): the members that src/ and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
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
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call) => listeners.Add(call);

            public void Invoke()
            {
                foreach (var call in listeners.ToArray()) call();
            }
        }
    }

    /// <summary>Keeps its own text and shows it in its child Text (textComponent).</summary>
    public class InputField : Selectable
    {
        public Text textComponent;
        public SubmitEvent onEndEdit = new SubmitEvent();
        string value = "";

        public string text
        {
            get => value;
            set
            {
                this.value = value;
                textComponent.text = value;
            }
        }

        public class SubmitEvent
        {
            readonly List<Action<string>> listeners = new List<Action<string>>();

            public void AddListener(Action<string> call) => listeners.Add(call);

            public void Invoke(string text)
            {
                foreach (var call in listeners.ToArray()) call(text);
            }
        }
    }

    public class Slider : Selectable
    {
        float max = 1, current;

        public float maxValue
        {
            get => max;
            set { max = value; this.value = current; }
        }

        /// <summary>Kept between 0 and maxValue.</summary>
        public float value
        {
            get => current;
            // The lower bound is fixed at 0 here, where Unity's Slider clamps between its minValue
            // and maxValue.
            set => current = Math.Clamp(value, 0, Math.Max(0, max));
        }
    }

    public class Dropdown : Selectable
    {
        public List<OptionData> options = new List<OptionData>();
        int current;

        /// <summary>The index of the chosen option, kept within the options.</summary>
        public int value
        {
            get => current;
            // Clamped as in Unity, but unlike Unity's Dropdown, no onValueChanged is raised, since
            // this class has none.
            set => current = Math.Clamp(value, 0, Math.Max(0, options.Count - 1));
        }

        public class OptionData
        {
            public string text;
        }
    }
}
