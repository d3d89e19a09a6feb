/*
 * Links a tutorial view's ball events to an LHD simulation that is built with a seeded player and
 * input. OnStarted feeds a ball to the simulation once per EP id and sends SID. OnFinished sends
 * YYC only for the ball whose id matches the last started one. Each simulated ball reported
 * through HD gets YP called on it.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BTB : IDisposable
    {
        readonly TSB view;

        int startedId;

        int finishedId;

        readonly LHD simulation;

        public BTB(TSB tutorialView, int seed)
        {
            view = tutorialView;

            // A value of -1 means no ball has been seen yet. Ids must rise to be accepted.
            startedId = -1;

            finishedId = -1;

            tutorialView.TB += OnStarted;

            tutorialView.WB += OnFinished;

            VFD player = new VFD("Player1", 0)
            {
                TB = new TCD(UCD.AB, 1)
            };

            ENC input = new ENC();

            simulation = new LHD(player, input, new LFB(), seed, 0, XJC.BC(), true);

            simulation.HD += OnSimulated;

            input.JF();
        }

        public void Dispose()
        {
            view.TB -= OnStarted;

            view.WB -= OnFinished;

            UJ.AB(simulation);
        }

        /// <summary>
        /// Balls without an EP are ignored. With startedId 3, a ball with EP 3 is dropped and one
        /// with EP 4 is fed in.
        /// </summary>
        void OnStarted(FJD ball)
        {
            if (!ball.EP.HasValue)
            {
                return;
            }

            if (ball.EP <= startedId && ball.EP.HasValue)
            {
                return;
            }

            startedId = ball.EP.Value;

            simulation.PD(ball);

            simulation.JD(new SID());
        }

        /// <summary>
        /// The ball must be non-null with CM true, carry the id last accepted by OnStarted, and not
        /// have finished already.
        /// </summary>
        void OnFinished(FJD ball)
        {
            if (ball == null || !ball.CM)
            {
                return;
            }

            if (!ball.EP.HasValue)
            {
                return;
            }

            if (ball.EP != startedId || !ball.EP.HasValue)
            {
                return;
            }

            if (ball.EP <= finishedId && ball.EP.HasValue)
            {
                return;
            }

            finishedId = ball.EP.Value;

            simulation.JD(new YYC());
        }

        void OnSimulated(FJD ball)
        {
            ball.YP();
        }
    }
}
