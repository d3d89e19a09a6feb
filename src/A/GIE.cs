/*
 * Pairs a YHE controller with an RIE observer and presents them as one object that forwards every
 * call and both events to the controller. Instances come only from the two static builders. NG
 * builds a GJE and an HJE from a difficulty level, and OG builds a ZHE and an SIE from a court
 * description. LD, MD and ND call the controller first and then the observer's FB. Dispose
 * disposes the controller, then the observer.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
namespace A
{
    public sealed class GIE : XGD, IDisposable
    {
        private readonly YHE controller;
        private readonly RIE observer;
        /// <summary>
        /// The constructor is private, so callers must go through NG or OG.
        /// </summary>
        private GIE(YHE gameController, RIE gameObserver)
        {
            controller = gameController;
            observer = gameObserver;
        }
        [RF]
        public static GIE NG(byte difficulty, JBB settings, UHE options, URB bounds)
        {
            // The byte difficulty is widened to int for JQB.KD, and the HJE observer gets the same
            // GJE controller that the wrapper holds.
            IQB profile = JQB.KD((int)difficulty);
            SFD player = new SFD(profile, new TCD(UCD.None, 1));
            GJE gameController = new GJE(player, bounds, settings);
            HJE gameObserver = new HJE(settings, gameController);
            return new GIE(gameController, gameObserver);
        }
        [RF]
        public static GIE OG(HX court, JBB settings, UHE options)
        {
            VFD area = new VFD(court.IB, court.HB) { TB = new TCD(UCD.None, 1) };
            // Each delegate builds a new object on every call. Both queue factories build a PXB,
            // while the primary channel is an RYC and the secondary one is an EKC.
            XJC factories = new XJC(new Func<FKB>(CreatePrimaryChannel), new Func<OXB>(CreatePrimaryQueue), new Func<FKB>(CreateSecondaryChannel), new Func<OXB>(CreateSecondaryQueue));
            byte slots = court.GB;
            ushort capacity = court.NB;
            ZHE gameController = new ZHE(settings, area, new LFB(), slots, capacity, factories, true);
            SIE gameObserver = new SIE();
            return new GIE(gameController, gameObserver);
        }
        public event Action<FJD> HD
        {
            // Handlers go onto the controller's own event, so they are raised by it directly and
            // the wrapper keeps no list of its own.
            add
            {
                controller.HD += value;
            }
            remove
            {
                controller.HD -= value;
            }
        }
        public event Action ID
        {
            add
            {
                controller.ID += value;
            }
            remove
            {
                controller.ID -= value;
            }
        }
        public NFB GD
        {
            get
            {
                return controller.GD;
            }
        }
        public PFD FD
        {
            get
            {
                return controller.FD;
            }
        }
        public void DE()
        {
            controller.DE();
        }
        public void Dispose()
        {
            controller.Dispose();
            observer.Dispose();
        }
        public void JD(GYB packet)
        {
            controller.JD(packet);
        }
        public void KD()
        {
            controller.KD();
        }
        public void EE()
        {
            controller.EE();
        }
        public void LD()
        {
            controller.LD();
            observer.FB();
        }
        public void GE()
        {
            controller.GE();
        }
        public void HE()
        {
            controller.HE();
        }
        public void FE()
        {
            controller.FE();
        }
        public void MD()
        {
            controller.MD();
            observer.FB();
        }
        public void ND()
        {
            controller.ND();
            observer.FB();
        }
        public void OD()
        {
            controller.OD();
        }
        public void PD(FJD state)
        {
            controller.PD(state);
        }
        public void QD()
        {
            controller.QD();
        }
        private static FKB CreatePrimaryChannel()
        {
            return new RYC(true);
        }
        private static OXB CreatePrimaryQueue()
        {
            return new PXB();
        }
        private static OXB CreateSecondaryQueue()
        {
            return new PXB();
        }
        private static FKB CreateSecondaryChannel()
        {
            return new EKC(new DKC(), null, new DGE());
        }
    }
}
