/*
 * Runs one on-screen keyboard edit. XB stores the starting text, character pattern and length
 * limits, and YB opens the keyboard after a delay through BJ.AB. While the keyboard is open,
 * HandleOnceUpdate runs on ZC.YC.JC: it filters each new keyboard text, clips it to the maximum
 * length and hands changed text with the UB handlers to ZF.BB. Cancel restores the text from when
 * the keyboard opened; done keeps the edit unless it fails the minimum-length check. Both then
 * hand the result with the TB handlers to ZF.BB and end in Dispose.
 */
using System;
using UnityEngine;
using System.Text.RegularExpressions;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YSD : Unity.Runtime.OB, IDisposable
    {
        private System.Action<string> _onDone;

        private TouchScreenKeyboard _keyboard;

        private string _text;

        private string _originalText;

        /// <summary>
        /// Last unfiltered keyboard text seen; a mismatch with keyboard.text marks new input.
        /// </summary>
        private string _rawText;

        private string _pattern;

        private int _maxLength;

        private int _minLength;

        /// <summary>
        /// Stops a second YB before the session ends from adding HandleOnceUpdate to ZC.YC.JC
        /// twice.
        /// </summary>
        private bool _subscribed;

        private System.Action<string> _onChanged;

        public YSD()
        {
            FL.JB("Unity: Setting up KeyboardServices");
            this._onDone = IgnoreDone;
            this._onChanged = IgnoreChanged;
        }

        public event System.Action<string> TB
        {
            add => this._onDone += value;
            remove => this._onDone -= value;
        }

        public event System.Action<string> UB
        {
            add => this._onChanged += value;
            remove => this._onChanged -= value;
        }

        public void Dispose()
        {
            // Drops the keyboard reference without closing it. WB sets active to false first, and
            // the update path calls this only after cancel or done.
            this._keyboard = null;
            this._subscribed = false;
            ZC.YC.JC -= this.HandleOnceUpdate;
        }

        public void VB()
        {
            if (this._keyboard != null)
            {
                this._keyboard.active = false;
            }
            else
            {
                FL.JB("Warning: keyboard null when hiding.");
            }
        }

        public void WB()
        {
            if (this._keyboard != null)
            {
                this._keyboard.active = false;
            }
            else
            {
                FL.JB("Warning: keyboard null when setting text.");
            }

            this.Dispose();
        }

        public void XB(string text, string pattern, int minLength, int maxLength,
            bool flag)
        {
            // Stores settings without opening anything. The pattern is later tested against single
            // characters, so for example "[0-9]" keeps only digits.
            this._pattern = pattern;
            this._minLength = minLength;
            this._maxLength = maxLength;
            this._rawText = text;
            this._text = text;
            this._originalText = text;
        }

        public void ZB(string text)
        {
            // _rawText is left unchanged, so the next update sees the new keyboard text as input
            // and filters it.
            this._text = text;
            FL.IB("SettingText: {0}", text);
            if (this._keyboard != null)
            {
                this._keyboard.text = text;
            }
            else
            {
                FL.JB("Warning: keyboard null when setting text.");
            }

            ZF.BB(this._onChanged, text);
        }

        public void YB(float delay = 0f)
        {
            BJ.AB(delay).BB(this.OpenKeyboard);
        }

        private string Filter(string input)
        {
            if (XJ.DB(input))
            {
                return "";
            }

            // The Regex is rebuilt on every call and tested on one UTF-16 char at a time, so
            // pattern "[a-z]" turns "ab1c" into "abc". A null _pattern makes the constructor
            // throw.
            var regex =
                new Regex(this._pattern);
            var result = "";
            foreach (var character in input)
            {
                var characterText = character.ToString();
                if (regex.IsMatch(characterText))
                {
                    result += characterText;
                }
            }

            return result;
        }

        private void HandleOnceUpdate()
        {
            if (this._keyboard == null)
            {
                return;
            }

            var keyboardText = this._keyboard.text;
            if (keyboardText != this._rawText)
            {
                this._rawText = keyboardText;
                var filtered = this.Filter(this._rawText);
                if (filtered != this._text)
                {
                    if (filtered.Length > this._maxLength)
                    {
                        // With _maxLength 4, "abcdef" becomes "abcd"; a negative _maxLength makes
                        // Substring throw.
                        filtered = filtered.Substring(0, this._maxLength);
                    }

                    this._text = filtered;
                    ZF.BB(this._onChanged, filtered);
                }

                // Writing the filtered text back removes rejected or excess characters from the
                // visible field.
                this._keyboard.text = this._text;
            }

            if (this._keyboard.wasCanceled)
            {
                this._text = this._originalText;
                ZF.BB(this._onChanged, this._originalText);
                ZF.BB(this._onDone, this._originalText);
                this.Dispose();
            }
            else if (this._keyboard.done)
            {
                FL.IB("Done");
                // With _minLength 3, a result of "ab" falls back to _originalText before done is
                // reported.
                if (XJ.DB(this._text) || this._text.Length < this._minLength)
                {
                    this._text = this._originalText;
                    ZF.BB(this._onChanged, this._text);
                }

                ZF.BB(this._onDone, this._text);
                this.Dispose();
            }
        }

        private void OpenKeyboard()
        {
            if (this._subscribed == false)
            {
                this._subscribed = true;
                ZC.YC.JC += this.HandleOnceUpdate;
            }
            else
            {
                FL.JB("Warning: Already subscribed in keyboard");
            }

            // Captured at open time, so cancel restores what the keyboard first showed, including
            // text set by ZB beforehand.
            this._originalText = this._text;
            // The four false arguments turn off autocorrection, multiline input, secure entry and
            // alert mode.
            this._keyboard = TouchScreenKeyboard.Open(this._text, TouchScreenKeyboardType.Default, false, false, false,
                false);
        }

        private static void IgnoreDone(string text)
        {
        }

        private static void IgnoreChanged(string text)
        {
        }
    }
}
