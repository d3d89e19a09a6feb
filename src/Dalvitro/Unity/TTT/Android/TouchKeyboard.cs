/*
 * Adapts the Lanrimex keyboard and input handler to the IKeyboard interface. The keyboard is
 * created with the object, but the input handler exists only after Initialise, so Show, Hide,
 * HideAndDispose and SetText need Initialise to run first. Initialise relays the handler's Changed
 * and Completed events to this class's events and then prepares the handler. Show waits the given
 * delay before displaying, and both Show and Hide give Context.Input.Enable to the handler.
 */
using System;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.TTT;

namespace Dalvitro.Unity.TTT.Android
{
    public class TouchKeyboard : IKeyboard, IDisposable
    {
        #region events

        public event Action<string> Completed
        {
            add { _completed += value; }
            remove { _completed -= value; }
        }

        public event Action<string> ValueChanged
        {
            add { _valueChanged += value; }
            remove { _valueChanged -= value; }
        }

        #endregion events

        #region fields

        private LanrimexInputHandler _inputHandler;
        private readonly LanrimexKeyboard _keyboard;

        #endregion fields

        #region callbacks

        /// <summary>
        /// The callbacks start as no-op delegates, so the relayed handler events can call them
        /// without null checks when nobody has subscribed.
        /// </summary>
        private Action<string> _completed = m => { };
        private Action<string> _valueChanged = m => { };

        #endregion callbacks

        #region construction

        public TouchKeyboard()
        {
            _keyboard = new LanrimexKeyboard();
        }

        #endregion construction

        #region misc

        public void Dispose()
        {
            _inputHandler?.DisposeIfNotNull();
            _keyboard?.DisposeIfNotNull();
        }

        #endregion misc

        #region IKeyboard interface

        public void Show(float delay = 0)
        {
            Wait
                .For(delay)
                .Then(() =>
                    _inputHandler.Display(Context.Input.Enable)
                );
        }

        public void Hide() => _inputHandler.AnimateOut(Context.Input.Enable);

        /// <summary>
        /// Gives Dispose to the handler's AnimateOut instead of re-enabling input as Hide does.
        /// </summary>
        public void HideAndDispose() => _inputHandler.AnimateOut(Dispose);

        public void Initialise(string initialText, string mask, int minLength, int maxLength, bool requireChange)
        {
            _inputHandler = new LanrimexInputHandler(_keyboard, initialText, minLength, maxLength, mask, requireChange);
            _inputHandler.Changed += s => _valueChanged(s);
            _inputHandler.Completed += s => _completed(s);
            _inputHandler.Prepare();
        }

        public void SetText(string value) => _inputHandler.Text = value;

        #endregion IKeyboard interface
    }
}
