/*
 * Drives a ball on the table and reports it to the match: the table's JK, KK and LK events go to
 * OnLaunch, OnBounce and OnOut, which feed rule events into an AGC whose UB, VB, WB and XB events
 * in turn drive session commands, resets and sounds. On a hit, or on the first bounce after a
 * return, it works out the landing target, sends it with position and velocity as an MEE on the
 * channel and raises onPrediction with an IDE holding the target and arrival time. ZS keeps that
 * prediction until OnLaunch, OnOut, OnWon or OnHung clears it.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A {
    public sealed class VEE : PN {
        readonly IJD ball;
        readonly AFB ballHandler;
        readonly JBB channel;
        readonly Action<Vector3> resetCallback;
        readonly Action failCallback;
        readonly Action<IDE> predictionCallback;
        readonly DJE tracker;
        readonly XR rollSound;
        readonly JGC config;
        readonly CH scheduler;
        readonly FY table;
        LHD session;
        AGC rules;
        /// <summary>
        /// Set by OnReturn and consumed by the next OnBounce, which then re-aims the ball and sends
        /// a prediction; other bounces leave the target as it is.
        /// </summary>
        bool returnPending = false;
        IDE prediction = null;

        public IDE ZS { get => prediction; private set => prediction = value; }

        public VEE(TC owner, JBB channel, FY table, byte mode, ushort seed, JGC config, Action<IDE> onPrediction, Action<Vector3> onReset, Action onFail) : base(owner) {
            this.channel = channel;
            this.table = table;

            predictionCallback = onPrediction;
            this.config = config;
            resetCallback = onReset;
            failCallback = onFail;

            table.JK += this.OnLaunch;
            table.KK += this.OnBounce;
            table.LK += this.OnOut;

            scheduler = UJ.BB(new CH(), this);

            ball = UJ.BB(new IJD {
                PL = BNC.NB,
                HP = 0.7f,
            }, this);

            // Order matters: the ball must exist before CreateSession hands it to the session, and
            // the session before DJE takes session.GD.
            ball.WP();
            CreateSession(mode, seed);
            CreateRules();

            ballHandler = new FFB(this);
            rollSound = UJ.BB(ES.MB.DC(false), this);
            tracker = UJ.BB(new DJE(session.GD), this);

            // SendSnapshot is handed to channel.RC; it takes the JBB to send a TLE of the ball
            // view's OL, VL and tracker.EB() on.
            channel.RC(this.SendSnapshot, this);
        }

        public void OS() {
            NFB ballView = session.GD;
            ballView.LO(ballHandler);
            session.LD();
            session.GD.LM(0f);
        }

        public void AT(byte count) {
            // The EC sound plays only for a count above 1; 0 and 1 stay silent.
            if (count > 1) {
                ES.MB.EC().WB(0f);
            }
        }

        public void FL() {
            LLD.HLD.FB.JW = ball;
            LLD.HLD.FB.QW(BPB.QB);
            ZKD.FB = true;
            session.ND();
            rules.YB();
        }

        public void PS(byte level) {
            // A byte divided by a float gives float steps of 1/30: level 0 sets RB to 1.0, 15 to
            // 1.5 and 255 to 9.5.
            rollSound.RB = 1.0f + level / 30.0f;
            rollSound.WB(0f);
        }

        public void QS() {
            NFB ballView = session.GD;
            ballView.NO(null);
            session.ND();
        }

        /// <summary>
        /// Detaches the handlers attached in CreateRules and in the constructor.
        /// </summary>
        protected override void EJ() {
            rules.UB -= this.OnWon;
            rules.VB -= this.OnHung;
            rules.WB -= this.OnServe;
            rules.XB -= this.OnReturn;

            table.JK -= this.OnLaunch;
            table.KK -= this.OnBounce;
            table.LK -= this.OnOut;
        }

        void CreateRules() {
            rules = new AGC();
            rules.UB += this.OnWon;
            rules.VB += this.OnHung;
            rules.WB += this.OnServe;
            rules.XB += this.OnReturn;

            // Handlers are attached before TB, so events raised from TB already reach them.
            rules.TB();
        }

        void CreateSession(byte mode, ushort seed) {
            VFD player = new VFD("Player1", 0) {
                TB = new TCD(UCD.None, 1),
            };

            var setup = new IFC();

            session = UJ.BB(new LHD(player, setup, new LFB(), mode, seed, XJC.ZB(config), true), this);
            session.PD(ball);
            session.HD += this.OnSessionHit;

            setup.GE();
            setup.TE();
        }

        void OnLaunch() {
            ZS = null;

            // resetCallback receives the ball's VL before the new velocity and target are set.
            resetCallback(ball.VL);

            rules.AC(new XEC());

            // EFC.BB returns the new velocity and, through target, the aim point, from MD(0.65f,
            // 0.45f) and the ball's MP, VL, current WL.BB and GP; LP is then cleared and NP takes
            // the target.
            var velocity = EFC.BB(out var target, new MD(0.65f, 0.45f), ball.MP, ball.VL, ball.WL.BB, ball.GP);

            ball.WL.BB = velocity;
            ball.LP = null;
            ball.NP = target;
        }

        void OnBounce() {
            ball.AQ();

            // Each bounce sets CP back to 0.7f, undoing the 0.8f that OnReturn applies.
            ball.CP = 0.7f;

            rules.AC(new YEC());

            if (!returnPending) {
                return;
            }

            // Clearing the flag first means only the first bounce after a return gets a new
            // target.
            returnPending = false;

            var velocity = ball.WL.BB;
            var position = ball.VL;
            // slope is x movement per unit of z, and offset carries it across distance: velocity x
            // 1 and z -4 give slope -0.25, so a distance of 8 shifts x by -2. The target lies in
            // the z = 0 plane, its height from XK.DB using a range built from offset and distance.
            var slope = velocity.x / velocity.z;

            var distance = GK.AB(position.z);
            var offset = slope * distance;
            var range = GK.TB(GK.SB(offset) + GK.SB(distance));

            var x = position.x + offset;
            var y = XK.DB(velocity, ball.FM, range);

            ball.NP = new Vector3(x, y, 0.0f);

            SendPrediction();
        }

        void OnOut() {
            ZS = null;

            rules.AC(new WEC());
        }

        void OnHit() {
            // SendPrediction runs before ball.YP, so it uses the target and velocity as they stand
            // at the hit.
            SendPrediction();

            ball.YP();

            rules.AC(new CFC());
        }

        void SendSnapshot(JBB target) {
            var ballView = session.GD;
            var snapshot = new TLE(ballView.OL, ballView.VL, tracker.EB());

            target.OC(snapshot);
        }

        void SendPrediction() {
            // With NP null, Vector3.zero is both sent and used for the flight time.
            var target = ball.NP ?? Vector3.zero;

            channel.OC(new MEE(CMF.AB, ball.VL, ball.WL.BB, target));
            channel.MC();

            // flightTime is added in milliseconds to the CMF.AB timestamp, so a value of 350 puts
            // the arrival 0.35 seconds later.
            var flightTime = XK.GB(ball.VL, target, ball.WL.BB);
            var arrival = CMF.AB.AddMilliseconds(flightTime);

            ZS = new IDE(target, arrival);

            predictionCallback(ZS);
        }

        void OnWon() {
            ZS = null;
            
            ScheduleReset(0.5f);

            HG.BB(failCallback);

            ES.MB.HD().WB(0f);
        }

        void OnHung() {
            ZS = null;

            TL.IB("Hung");

            ScheduleReset(0.0f);
        }

        void OnServe() {
            session.JD(new JFC());
        }

        void OnReturn() {
            // Only sets the flag and raises CP to 0.8f; the aim itself is computed by the next
            // OnBounce.
            returnPending = true;
            ball.CP = 0.8f;

            session.JD(new LID());
        }

        /// <summary>
        /// Rules restart 0.5f after the ball reset: OnWon resets at 0.5f and restarts at 1.0f,
        /// OnHung at 0.0f and 0.5f.
        /// </summary>
        void ScheduleReset(float delay) {
            session.JD(new BJD());

            scheduler.EB(delay, this.ResetBall);
            scheduler.EB(delay + 0.5f, this.RestartRules);
        }

        void OnSessionHit(FJD hitter) {
            // The hitter is ignored; every session hit goes through OnHit.
            this.OnHit();
        }

        void ResetBall() {
            ball.DQ();
            ball.KM(0f);
        }

        void RestartRules() {
            rules.YB();
        }
    }
}
