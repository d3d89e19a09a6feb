/*
 * Guest menu state: after the shared entry steps it shows the guest menu for the session, and it
 * disposes that screen, if one exists, on leaving.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Guest
{
    using Interfaces;
    using Dalvitro.Unity.Extensions;

    public class MultiplayerMenuState : Common.MultiplayerMenuState
    {
        private readonly IGuestSession session;
        private IEventSelectGuest menuScreen;

        public MultiplayerMenuState(GlassTableContext c, IGuestSession session) : base(c)
        {
            this.session = session;
        }

        protected override void OnEnter()
        {
            base.OnEnter();
            menuScreen = View.DisplayMultiplayerMenuGuest(session);
        }

        protected override void OnLeave()
        {
            menuScreen.DisposeIfNotNull();
        }
    }
}
