/*
 * Shows lobby messages in a single dialogue window that is created once and reused. Each public
 * Show method builds a MessageDialogue, or for invitations a ChoiceDialogue, from lobby
 * translations. It then calls ShowDialogue, which swaps in the dialogue and, once the swap is
 * done, dims the screen, opens the window and plays a sound. Hide closes the window, runs the
 * caller's callback, unblocks screen input, fades the dimmer and forgets it. Dispose releases the
 * window and any dimmer still held.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HelpCenter : IDisposable
    {
        private readonly DialogueWindow dialogueWindow;
        private readonly LobbyTranslations translations;

        /// <summary>
        /// The dimmer behind the current dialogue. It is null while no dimmer is held, which makes
        /// OnDialogueSet create one and makes Hide skip the fade.
        /// </summary>
        private ScreenDimmer.Handle overlay;
        
        public HelpCenter (LobbyTranslations translations)
        {
            this.translations = translations;

            int sizex = 16, sizey = 10;
            float cornerOffset = 15;            
            // The window starts with an EmptyDialogue placeholder; the Show methods later replace
            // it through SetDialogue rather than building new windows.
            dialogueWindow = DialogueWindow.Create(sizex, sizey, new EmptyDialogue(), null, null, null, cornerOffset, "Dialogue");
        }

        /// <summary>
        /// The back sound and the dimmer fade start at once. The caller's callback runs only when
        /// the window has finished hiding, and screen input is unblocked right after that callback.
        /// </summary>
        public void Hide(Action onHidden = null)
        {
            dialogueWindow.Hide (() => {
                ActionExtensions.InvokeIfNotNull (onHidden);
                ScreenInput.Current.Unblock ();
            });

            Sounds.FrontEnd.BackPressed().Play(0f);
            
            // Casting to object compares the reference itself with null, so any equality operator
            // the handle type defines is bypassed.
            if ((object)overlay == null)
                return;
            
            overlay.Hide (0f, 0.4f);
            // Clearing the field makes the next OnDialogueSet show a fresh dimmer instead of
            // reusing the one that is fading out.
            overlay = null;
        }

        public void Dispose ()
        {
            SafeDispose.Dispose(dialogueWindow);
            // SafeDispose is also called when overlay is already null, for example after Hide has
            // cleared it.
            SafeDispose.Dispose(overlay);
            overlay = null;
        }

        public void ShowConnectionLost (Action onClosed)
        {
            var dialogue = new MessageDialogue (
                translations.ConnectionLostTitle.Text,
                translations.ConnectionLostMessage.Text,
                onClosed,
                14f,
                null,
                false,
                null,
                null);
            ShowDialogue (dialogue);
        }

        public void ShowOpponentLeft (Action onClosed)
        {
            var dialogue = new MessageDialogue (
                translations.OpponentLeftTitle.Text,
                translations.OpponentLeftMessage.Text,
                onClosed,
                15f,
                null,
                false,
                null,
                null);
            ShowDialogue (dialogue);
        }

        public void ShowInviteDeclined (string playerName, Action onClosed)
        {
            // The title's placeholder is filled with the fixed text "Your friend", and the message
            // is used as it stands.
            var title = TextFormat.Format (translations.InviteDeclinedTitle.Text, new object[] { "Your friend" });
            var dialogue = new MessageDialogue (
                title,
                translations.InviteDeclinedMessage.Text,
                onClosed,
                15f,
                null,
                false,
                null,
                null);
            ShowDialogue (dialogue);
        }

        public void ShowMatchTimedOut (Action onClosed)
        {
            var dialogue = new MessageDialogue (
                translations.TimedOutTitle.Text,
                translations.TimedOutMessage.Text,
                onClosed,
                14f,
                null,
                false,
                null,
                null);
            ShowDialogue (dialogue);
        }

        public void ShowBluetoothOff (Action onClosed)
        {
            var dialogue = new MessageDialogue (
                translations.BluetoothOffTitle.Text,
                translations.BluetoothOffMessage.Text,
                onClosed,
                15f,
                null,
                false,
                null,
                null);
            ShowDialogue (dialogue);
        }

        public void ShowInvitation (string playerName, Action onAccepted, Action onDeclined)
        {
            // The sender's name fills the first placeholder of the invitation message.
            var message = TextFormat.Format (translations.InvitationMessage.Text, new object[] { playerName });
            // This is the only dialogue with two outcomes. onAccepted is passed as the main action
            // and onDeclined as the last argument, with the Invitation style and true where the
            // other dialogues pass false.
            var dialogue = new ChoiceDialogue (
                translations.InvitationTitle.Text,
                message,
                translations.InvitationAccept.Text,
                onAccepted,
                15.9f,
                null,
                true,
                DialogueStyles.Invitation,
                onDeclined);
            ShowDialogue (dialogue);
        }

        public void ShowInviteSent (string playerName, Action onClosed)
        {
            var message = TextFormat.Format (translations.InviteSentMessage.Text, new object[] { playerName });
            var dialogue = new MessageDialogue (
                translations.InviteSentTitle.Text,
                message,
                onClosed,
                15.9f,
                null,
                false,
                DialogueStyles.Invitation,
                null);
            ShowDialogue (dialogue);
        }

        public void ShowUnsupported (Action onClosed)
        {
            var dialogue = new MessageDialogue (
                translations.UnsupportedTitle.Text,
                translations.UnsupportedMessage.Text,
                onClosed,
                14f,
                null,
                false,
                null,
                null);
            ShowDialogue (dialogue);
        }

        /// <summary>
        /// SetDialogue calls OnDialogueSet when it completes, so dimming and opening always wait
        /// for the new dialogue to be in place.
        /// </summary>
        private void ShowDialogue (IDialogue dialogue)
        {
            dialogueWindow.SetDialogue (dialogue, OnDialogueSet);
        }

        private void OnDialogueSet ()
        {
            // A dimmer still up from a dialogue shown earlier is kept rather than replaced.
            overlay = overlay ?? ScreenDimmer.Show (0f, 0.4f, 0.9f, 14f, null, null);
            // The window opens only after its dialogue is set and a dimmer is held.
            dialogueWindow.Open (null);
            Sounds.FrontEnd.DialogueOpened().Play(0f);
        }
    }
}
