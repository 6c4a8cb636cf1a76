// Stand-in for Unity's UI package (UnityEngine.UI): a Button whose onClick the player's part can invoke.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class ButtonClickedEvent
    {
        private readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action listener)
        {
            listeners.Add(listener);
        }

        public void Invoke()
        {
            listeners.ForEach(listener => listener());
        }
    }
}
