/*
 * Base for the multiplayer menu states: entering disables input, while connection failures and
 * leaving do nothing.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.States.Common
{
    public abstract class MultiplayerMenuState : GlassTableState
    {
        protected MultiplayerMenuState(GlassTableContext c) : base(c) { }
        public override void ConnectionFailed() { }
        protected override void OnEnter() { DisableInput(); }
        protected override void OnLeave() { }
    }
}
