// Stand-in for TextMeshPro (TMPro): a UI text that keeps what it shows and prints each new text.
using System;
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text { get; private set; }

        public void SetText(string sourceText)
        {
            if (text == sourceText)
                return;
            text = sourceText;
            Console.WriteLine(gameObject.name + " text: " + sourceText);
        }
    }
}
