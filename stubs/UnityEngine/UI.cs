// Stand-in for Unity's UI (UnityEngine.UI), its events and TextMeshPro: a button with its click
// event and text labels.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private readonly List<Events.UnityAction> m_calls = new List<Events.UnityAction>();
            public void AddListener(Events.UnityAction call) => m_calls.Add(call);
            public void Invoke() { foreach (Events.UnityAction call in m_calls.ToArray()) call(); }
        }
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Behaviour
    {
        public string text { get; set; } = "";
    }
}
