/*
 * Base tutorial view that implements TSB. It exposes four ball events, TB, UB, VB and WB, and the
 * menu, overlay, player, session, camera and partner objects. The constructor takes the player and
 * partner from LLD.HLD. EC creates the session, menu and overlay, runs the DC hook, and registers
 * the four Raise methods with YED. Dispose calls YED.ZB and releases what EC and the constructor
 * created, except the player and partner.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class USB : IDisposable, TSB
    {
        protected readonly WM AB;

        public event Action<FJD> TB
        {
            add
            {
                tbHandlers += value;
            }

            remove
            {
                tbHandlers -= value;
            }
        }

        /// <summary>
        /// Starts as a no-op delegate, so it stays non-null and RaiseTB needs no null check. The
        /// same holds for the other three event fields.
        /// </summary>
        Action<FJD> tbHandlers;

        public event Action<FJD> UB
        {
            add
            {
                ubHandlers += value;
            }

            remove
            {
                ubHandlers -= value;
            }
        }

        Action<FJD> ubHandlers;

        public event Action<FJD> VB
        {
            add
            {
                vbHandlers += value;
            }

            remove
            {
                vbHandlers -= value;
            }
        }

        Action<FJD> vbHandlers;

        public event Action<FJD> WB
        {
            add
            {
                wbHandlers += value;
            }

            remove
            {
                wbHandlers -= value;
            }
        }

        Action<FJD> wbHandlers;

        public GLD XB
        {
            get
            {
                return menu;
            }
            private set
            {
                menu = value;
            }
        }

        GLD menu;

        public MSB ZB
        {
            get
            {
                return overlay;
            }
            private set
            {
                overlay = value;
            }
        }

        MSB overlay;

        public VMD YB
        {
            get
            {
                return player;
            }
            private set
            {
                player = value;
            }
        }

        VMD player;

        public SM AC
        {
            get
            {
                return session;
            }
            private set
            {
                session = value;
            }
        }

        SM session;

        /// <summary>
        /// The setter is protected so VSB can swap in its tutorial camera and later clear it.
        /// </summary>
        public VRC BC
        {
            get
            {
                return cameraView;
            }
            protected set
            {
                cameraView = value;
            }
        }

        VRC cameraView;

        public QD CC
        {
            get
            {
                return partner;
            }
            private set
            {
                partner = value;
            }
        }

        QD partner;

        public virtual void Dispose()
        {
            YED.ZB();

            PM.AB((WD<SM>)AC);

            UJ.AB(XB);

            UJ.AB(ZB);

            UJ.AB(BC);

            UJ.AB(AB);
        }

        protected USB()
        {
            tbHandlers = NoOpTB;

            ubHandlers = NoOpUB;

            vbHandlers = NoOpVB;

            wbHandlers = NoOpWB;

            YB = LLD.HLD.EB;

            CC = LLD.HLD.HB;

            AB = new WM("TutorialView", null, null);
        }

        /// <summary>
        /// DC runs after the session, menu and overlay exist, so overrides can use them. YED.XB
        /// receives the handlers in the order VB, WB, UB, TB.
        /// </summary>
        public void EC()
        {
            AC = new TM(XQ.BP.BB, XQ.WQ.FP.GD, null).RB();

            XB = new GLD(null);

            ZB = new MSB();

            DC();

            YED.NC();

            YED.AC();

            YED.XB(RaiseVB, RaiseWB, RaiseUB, RaiseTB);
        }

        protected virtual void DC()
        {
        }

        static void NoOpTB(FJD ball) { }

        static void NoOpUB(FJD ball) { }

        static void NoOpVB(FJD ball) { }

        static void NoOpWB(FJD ball) { }

        void RaiseVB(FJD ball)
        {
            vbHandlers(ball);
        }

        /// <summary>
        /// The KHD hit argument is dropped, and subscribers get only the ball. RaiseUB does the
        /// same.
        /// </summary>
        void RaiseWB(FJD ball, KHD hit)
        {
            wbHandlers(ball);
        }

        void RaiseUB(FJD ball, KHD hit)
        {
            ubHandlers(ball);
        }

        void RaiseTB(FJD ball)
        {
            tbHandlers(ball);
        }
    }
}
