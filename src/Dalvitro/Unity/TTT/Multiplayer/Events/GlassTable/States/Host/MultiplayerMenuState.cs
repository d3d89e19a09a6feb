/*
 * Host side of the multiplayer menu. After the base disables input, it shows the host event-select
 * screen for the host session. On leave it disposes that screen if one was shown.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Host
{
    public class MultiplayerMenuState : Common.MultiplayerMenuState
    {
        readonly IHostSession session;
        IEventSelectHost menuScreen;

        public MultiplayerMenuState(GlassTableContext c, IHostSession session)
            : base(c)
        {
            this.session = session;
        }

        protected override void OnEnter()
        {
            base.OnEnter();
            menuScreen = View.DisplayMultiplayerMenuHost(session);
        }

        protected override void OnLeave() { menuScreen.DisposeIfNotNull(); }
    }
}
