/*
 * Presenter for the local-only menu. It forwards back requests to the owner's callback. On dispose
 * it closes the current session unless there is none or it is already ready to start an event, in
 * which case the session is left open.
 */
using System;
using JetBrains.Annotations;
using Dalvitro.Unity.TTT.Multiplayer.Domain;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.Menu
{
    [PublicAPI]
    public class LocalOnlyMenuPresenter : Presenter<ILocalOnlyMenuPresentable>
    {
        private readonly Action onBackRequested;

        public LocalOnlyMenuPresenter(Action onBackRequested) : base(false)
        {
            this.onBackRequested = onBackRequested;
        }

        public void OnBackRequested()
        {
            this.onBackRequested();
        }

        protected override void OnDispose()
        {
            if (Session.Instance == null)
            {
                return;
            }

            if (Session.InstanceIsReadyToStartEvent)
            {
                return;
            }

            Session.Instance.Close();
        }
    }
}
