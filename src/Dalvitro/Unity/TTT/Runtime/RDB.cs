/*
 * Runs a round: DB starts roundTimer with EndRound as its callback, and EB calls EB on the timer
 * and hides both labels.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RDB : IDisposable
    {
        private readonly QDB feedbackManager;
        private readonly TG roundTimer;
        private readonly TDB updateManager;

        public RDB()
        {
            this.roundTimer = new TG();
            this.feedbackManager = new QDB();
            this.updateManager = new TDB();
        }

        public void DB(float duration) { this.roundTimer.DB(duration, () => { this.EndRound(); }); }

        public void Dispose() { UJ.AB(this.roundTimer); }

        public void EB()
        {
            this.roundTimer.EB();
            this.feedbackManager.EB();
            this.updateManager.FB();
        }

        private void EndRound()
        {
            // An available update takes precedence: the update label is shown and the feedback
            // prompt is skipped for that round.
            if (this.updateManager.DB)
            {
                this.updateManager.EB();
                return;
            }

            this.feedbackManager.DB();
        }
    }
}
