// Stand-in for FairyGUI's FairyGUI.TypingEffect, TextField and GTextField (library not available
// here): the typewriter effect modelled at text level - a text field shows its whole text or, while
// an effect runs, only the characters printed so far. No mesh, no markup, no inline images.
using System;
using System.Collections;
using UnityEngine;

namespace FairyGUI
{
    public class TextField
    {
        string _text = "";
        int _shown = -1;

        public string text
        {
            get { return _text; }
            set { _text = value ?? ""; }
        }

        // Characters shown from the start of the text; -1 shows all. Set by TypingEffect.
        internal int shown
        {
            set { _shown = value; }
        }

        // What the field shows now (stand-in only: lets the host and tests see the effect).
        public string visibleText
        {
            get { return _shown < 0 || _shown >= _text.Length ? _text : _text.Substring(0, _shown); }
        }
    }

    public class GTextField
    {
        public GTextField()
        {
            displayObject = new TextField();
        }

        public TextField displayObject { get; private set; }

        public string text
        {
            set { displayObject.text = value; }
        }
    }

    public class TypingEffect
    {
        TextField _textField;
        bool _started;
        int _printIndex;

        public TypingEffect(TextField textField)
        {
            _textField = textField;
        }

        public TypingEffect(GTextField textField)
        {
            _textField = textField.displayObject;
        }

        // Hides the whole text and puts the cursor at its start; calling it again restarts.
        public void Start()
        {
            _started = true;
            _printIndex = 0;
            _textField.shown = 0;
        }

        // Shows the next character (and any whitespace before it) and returns true; when nothing
        // is left, ends the effect with the whole text shown and returns false. False before Start.
        public bool Print()
        {
            if (!_started)
                return false;
            string text = _textField.text;
            while (_printIndex < text.Length)
            {
                char c = text[_printIndex++];
                if (char.IsHighSurrogate(c) && _printIndex < text.Length)
                    _printIndex++;
                _textField.shown = _printIndex;
                if (!char.IsWhiteSpace(c))
                    return true;
            }
            Cancel();
            return false;
        }

        public IEnumerator Print(float interval)
        {
            while (Print())
                yield return new WaitForSeconds(interval);
        }

        // Prints one character now and one more each time interval seconds of frame time have
        // passed, on the engine's frame loop, until the text is out or the effect was cancelled.
        public void PrintAll(float interval)
        {
            if (!Print())
                return;
            float waited = 0;
            Action step = null;
            step = () =>
            {
                waited += Time.deltaTime;
                if (waited >= interval)
                {
                    waited = 0;
                    if (!Print())
                        return;
                }
                EngineLoop.Post(step);
            };
            EngineLoop.Post(step);
        }

        // Ends the effect and shows the whole text. Does nothing if not started.
        public void Cancel()
        {
            if (!_started)
                return;
            _started = false;
            _textField.shown = -1;
        }
    }
}
