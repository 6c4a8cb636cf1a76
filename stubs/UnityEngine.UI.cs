// Stand-in for Unity's UI package (UnityEngine.UI): a Button whose onClick the player's part can click.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>
        /// A tap delivered as Unity's EventSystem does: a listener's exception is logged, not thrown.
        /// </summary>
        public void Click()
        {
            try
            {
                onClick.Invoke();
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.GetType().Name + ": " + exception.Message);
            }
        }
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
