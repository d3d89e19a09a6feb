namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Attributes for displaying an in-game message.
    /// </summary>
    public sealed class FX
    {
        /// Callback creating the message which should be displayed
        private readonly Func<RV> createMessage;

        /// Callback for displaying the next element
        private readonly Action continueFlow;

        /// Invoked before the current message is hidden or closed
        private readonly Action beforeClose;

        /// Invoked when skipping, after the skip message was created
        private readonly Action beforeSkip;

        /// Callback creating the message shown when skipping
        private readonly Func<SV> createSkipMessage;

        /// Message currently displayed
        private QV currentMessage;

        /// <summary>
        /// Initializes a new instance of the <see cref="FX"/> class.
        /// </summary>
        /// <param name="id">Id of the just cause why this element is ending the gameflow</param>
        /// <param name="level">Level for which the condition causing the transition was reached</param>
        /// <param name="audioClip">The audio associated with this row</param>
        /// <param name="messageFactory">Callback creating the message which should be displayed</param>
        /// <param name="skipMessageFactory">Callback creating the message shown when skipping</param>
        /// <param name="onSkip">Invoked when skipping</param>
        /// <param name="onClose">Invoked before the message is hidden or closed</param>
        /// <param name="onContinue">Callback for displaying the next element</param>
        public FX(string id, uint? level, string audioClip, Func<RV> messageFactory, Func<SV> skipMessageFactory, Action onSkip, Action onClose, Action onContinue)
        {
            LB = id;
            KB = level;
            JB = audioClip;
            createMessage = messageFactory;
            createSkipMessage = skipMessageFactory;
            beforeSkip = onSkip;
            beforeClose = onClose;
            continueFlow = onContinue;
        }

        /// <summary>
        /// Gets the audioclip name for the element
        /// </summary>
        public string JB { get; private set; }

        /// <summary>
        /// Gets level for which the condition causing the transition was reached
        /// </summary>
        public uint? KB { get; private set; }

        /// <summary>
        /// Gets Id of the just cause why this element is ending the gameflow
        /// </summary>
        public string LB { get; private set; }

        /// Hides a message
        public void MB()
        {
            // This fails if no message has been shown yet.
            currentMessage.SB();
        }

        /// Continues with the gameflow without creating and displaying a message
        public void NB()
        {
            continueFlow();
        }

        /// Hides the current message and continues the game-flow
        public void OB()
        {
            // beforeClose runs even when no message exists. The hide call is skipped, but the flow
            // still continues.
            beforeClose();

            if (currentMessage != null)
            {
                currentMessage.SB();
            }

            continueFlow();
        }

        /// Displays the message
        /// <param name="onClosed">Executed after closing</param>
        /// <param name="onTransition">Executed after transition</param>
        public void PB(System.Action onClosed, System.Action onTransition)
        {
            RV message = createMessage();

            // The message is stored before it is shown, so the close callbacks can reach it even
            // if they fire at once.
            currentMessage = message;

            message.UB(onClosed, onTransition);
        }

        /// Closes the current message
        public void QB()
        {
            // This closes without continuing the flow; the next element must be started elsewhere.
            beforeClose();

            if (currentMessage != null)
            {
                currentMessage.TB();
            }
        }

        /// Closes the current message and continues with the next element
        public void RB()
        {
            // Unlike OB, this closes the message instead of hiding it before continuing.
            beforeClose();

            if (currentMessage != null)
            {
                currentMessage.TB();
            }

            continueFlow();
        }

        /// Closes the current message and displays the skip message, which
        /// continues with the next element once it is done
        public void SB()
        {
            // beforeClose is not called on this path; beforeSkip runs instead, after the skip
            // message is created.
            if (currentMessage != null)
            {
                currentMessage.TB();
            }

            SV skipMessage = createSkipMessage();

            beforeSkip();
            // The skip message replaces the current one, so HideAndContinue hides the skip message
            // itself.
            currentMessage = skipMessage;
            skipMessage.UB(HideAndContinue);
        }

        /// Hides the message and continues with the next element
        private void HideAndContinue()
        {
            // This runs only as the skip message's completion callback, when currentMessage is
            // set.
            currentMessage.SB();
            continueFlow();
        }
    }
}
