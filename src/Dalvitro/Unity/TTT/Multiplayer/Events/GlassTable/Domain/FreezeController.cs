/*
 * Freezes the opponent for 4500 ms of event time after an ice target hit: P1Hit freezes P2 on the
 * table and in its controller, and P2Hit freezes P1. The thaw is timed against the event timer's
 * remaining time, polled each update, not against wall-clock time. All pending thaws are held in
 * one multicast delegate, which is invoked once when the target time is reached.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using System;
    using Interfaces;
    using Dalvitro.Unity.Extensions;

    public class FreezeController : YObject
    {
        private const int freezeTime = 4500;

        private readonly Func<int> getTimeRemaining;
        private readonly GlassTableP1Controller p1Controller;
        private readonly GlassTableP2Controller p2Controller;
        private readonly IGlassTableTable table;
        private int targetTime;
        private Action unFreeze;

        public FreezeController(
            IDisposer disposer, 
            IGlassTableTable table,
            GlassTableP1Controller p1Controller, 
            GlassTableP2Controller p2Controller, 
            Func<int> getTimeRemaining)
            : base(disposer)
        {
            this.table = table;
            this.p1Controller = p1Controller;
            this.p2Controller = p2Controller;
            this.getTimeRemaining = getTimeRemaining;
        }

        public void P1Hit()
        {
            table.FreezeP2();
            p2Controller.Freeze();
            // Removing before adding leaves at most one ThawP2 in the delegate, so repeated hits
            // thaw P2 only once.
            unFreeze -= ThawP2;
            unFreeze += ThawP2;
            // A new hit adds to the pending thaw and restarts the target time, so a freeze that
            // overlaps an earlier one is not thawed by the older timer, and both sides thaw.
            Start();
        }

        public void P2Hit()
        {
            table.FreezeP1();
            p1Controller.Freeze();
            unFreeze -= ThawP1;
            unFreeze += ThawP1;
            Start();
        }

        protected override void OnUpdate()
        {
            if (getTimeRemaining() > targetTime) return;
            UnsubscribeFromUpdate();
            // The delegate is cleared before it is invoked, so a thaw that leads to a new hit adds
            // to a fresh delegate rather than being lost.
            var thaw = unFreeze;
            unFreeze = null;
            thaw();
        }

        private void Start()
        {
            // Example: with 30000 ms remaining, targetTime becomes 25500, and the thaw runs on the
            // first update that shows 25500 ms or less.
            targetTime = (getTimeRemaining() - freezeTime).Floor();
            SubscribeToUpdate();
        }

        private void ThawP1()
        {
            table.ThawP1();
            p1Controller.Thaw();
        }

        private void ThawP2()
        {
            table.ThawP2();
            p2Controller.Thaw();
        }
    }
}
