// Stand-in for Unity's UI (UnityEngine.UI), events (UnityEngine.Events) and scene list (UnityEngine.SceneManagement): state only, no drawing.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke() { foreach (UnityAction call in calls.ToArray()) call(); }
    }

    public class UnityEvent<T0>
    {
        List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { calls.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in calls.ToArray()) call(arg0); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = string.Empty;
        public Color color { get; set; } = new Color(0.196f, 0.196f, 0.196f, 1);
        public int fontSize { get; set; } = 14;
        public Font font { get; set; }
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite { get; set; }
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0, 1); } }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = string.Empty;
        public bool interactable { get; set; } = true;
        public UnityEvent<string> onEndEdit { get; } = new UnityEvent<string>();
    }

    public class Slider : Behaviour
    {
        /// <summary>
        /// Nothing here clamps what is set, unlike Unity's Slider, which keeps value between
        /// minValue and maxValue (0 and 1 by default).
        /// </summary>
        float current;
        public UnityEvent<float> onValueChanged { get; } = new UnityEvent<float>();
        /// <summary>A change calls onValueChanged, also when the code sets it.</summary>
        public float value { get { return current; } set { if (current == value) return; current = value; onValueChanged.Invoke(value); } }
    }

    public class RectOffset
    {
        public int top;
    }

    public class VerticalLayoutGroup : Behaviour
    {
        public RectOffset padding { get; } = new RectOffset();
        public bool IsActive() { return enabled && gameObject.activeInHierarchy; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        /// <summary>The host gives each scene's builder by the name that the game loads it by.</summary>
        public static void AddScene(string sceneName, Action build) { builders[sceneName] = build; }
        public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
    }
}
