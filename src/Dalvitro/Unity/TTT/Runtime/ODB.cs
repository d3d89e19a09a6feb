/*
 * Extends QJ with setup and teardown for the whole application. HI frees memory, fixes timing,
 * runs a series of static setup calls and, unless YV's DB says otherwise, listens for invitations
 * and starts a chain that ends in QJ. NJ loads data through the constructor's factory and applies
 * quality, screen and logging settings. LJ, MJ and KJ notify the static tracker or pass it on, and
 * raise events. Subclasses hook in through PJ, QJ and RJ.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using Object = System.Object;
    using Dalvitro.Unity.TTT.Sound;
    using Dalvitro.Unity.TTT.Map.Defs;
    using Lanrimex.Unity;
    using Lanrimex.Unity.Locale;
    using Lanrimex.Unity.Log;
    using Lanrimex.Unity.Sound;
    using Dalvitro.Unity.TTT.Networking.Services;
    using Lanrimex.Unity.IO.Serialize;
    using UnityEngine;
    using DTO;
    using Lanrimex.Core;
    using Lanrimex.Core.Util;

    // ReSharper disable once InconsistentNaming
    public class ODB : QJ
    {
        /// <summary>
        /// Kept until NJ hands it to OD.EB.
        /// </summary>
        private readonly Func<JD> dataFactory;

        /// <summary>
        /// Static and created in HI. MJ and LJ skip it while it is still null, and KJ passes it to
        /// UJ.AB.
        /// </summary>
        private static QFB tracker;

        protected ODB(Func<JD> a)
        {
            dataFactory = a;
        }

        private static void ConfigureTiming()
        {
            // A fixed step of 0.01 s gives 100 physics updates per second, alongside a 60-frame
            // target.
            Time.fixedDeltaTime = 0.01f;
            Application.targetFrameRate = 60;
        }

        protected override void HI()
        {
            System.GC.Collect();
            Resources.UnloadUnusedAssets();
            Input.multiTouchEnabled = false;
            ConfigureTiming();
            XLB.KB();

            PIB.EB();
            RZB.LC();
            SLD.HB();
            NND.IB();

            tracker = new QFB();

            OD.DB<CV>().BB();
            YED.MC();
            BD.YC.HB();
            GMD.FB();

            // When this returns true, HI stops here: no invitation handler is registered and the
            // chain that runs QJ is not started.
            if (OD.DB<YV>().DB())
            {
                return;
            }

            BD.AD.WC<JS>(OnInvitationReceived, base.UM);

            // The two 0.05 values are interleaved with CollectGarbage and QJ, in that order.
            MC.CB(0.05f).GB(CollectGarbage).HB(0.05f)
                    .GB(QJ).FB();
        }

        private void OnInvitationReceived(JS a)
        {
            TL.IB("!! Received invitation !!");

            KS ks = new KS();
            BD.AD.OC(ks);
            // The fresh KS has been through OC. If its TB is true afterwards, the invitation is
            // dropped before PJ runs.
            if (ks.TB)
            {
                TL.IB("Invitation vetoed.");
                return;
            }

            BD.YC.HB(); PJ(); ACB.EB();

            // SelectInvitationMode, which sets DDD.MP to a new ICB, is passed here together with
            // 0.3 rather than being called directly.
            UKD.AB(ZMC.AB, SelectInvitationMode, 0.3f);
        }

        protected virtual void PJ()
        {
        }

        protected virtual void QJ()
        {
        }

        protected override void KJ()
        {
            base.KJ();

            SLD.FB();

            UJ.AB(tracker);
            OD.DB<KV>().EB();
        }

        private static void HandleFirstLaunch()
        {
            // The flag is cleared first, so the steps below run only once per time the flag is
            // set. Both timestamps are taken from DateTime.UtcNow.
            if (!JPB.RB.WB)
            {
                return;
            }

            JPB.RB.WB = false;
            JPB.RB.ZB = DateTime.UtcNow;
            JPB.RB.BC = DateTime.UtcNow;
            PIB.GB.JB(GNB.IB);

            LHB.IHB.ZGB.AB();
        }

        protected override void MJ()
        {
            base.MJ();

            if (tracker != null)
            {
                tracker.DB();
            }
            BD.AD.OC(new RS());
            OD.DB<YV>().CB();
        }

        protected override void NJ()
        {
            // This runs before every OD.DB lookup in NJ.
            OD.EB(dataFactory);

            HV a = OD.DB<HV>();
            TL.DB(a.KB, a.MB, a.LB);
            QualitySettings.antiAliasing = FBB.BB.PC.EB;
            // A true GB forces anisotropic filtering on for all textures; a false one turns it off
            // completely.
            QualitySettings.anisotropicFiltering = FBB.BB.PC.GB ?
                    AnisotropicFiltering.ForceEnable
                    :
                    AnisotropicFiltering.Disable;
            WNF.GB(Screen.width, Screen.height, FBB.BB.PC.FB);
            JPB.PB();

            ConfigureLogging();
            // HandleFirstLaunch calls ZGB.AB before the ZGB.BB call at the end of NJ.
            HandleFirstLaunch();

            NI.CB(OD.DB<BB>(), FBB.BB.PC.HB);

            GMD.LB(0f, 0f);

            LHB.IHB.ZGB.BB();
        }

        protected override void LJ()
        {
            base.LJ();

            if (tracker != null)
            {
                tracker.EB();
            }
            BD.AD.OC(new SS());

            // Any exception from RJ or ACB.GB is passed to LHB.DB, so LJ finishes either way.
            try
            {
                DVD connectionInfo = RJ();
                ACB.GB(connectionInfo);
            }
            catch (Exception ex)
            {
                LHB.DB(ex);
            }
        }

        protected virtual DVD RJ()
        {
            // The default returns null, which LJ hands straight to ACB.GB. PDB overrides this to
            // describe its current game.
            return null;
        }

        private static void ConfigureLogging()
        {
            // MB runs first; after that, VC and RC are applied from the same FBB.BB value.
            LHB.KHB.MB();
            JMF a = FBB.BB;

            LHB.KHB.CB(a.VC);
            LHB.KHB.DB(a.RC);
        }

        private static void CollectGarbage()
        {
            System.GC.Collect();
            Resources.UnloadUnusedAssets();
        }

        private static void SelectInvitationMode()
        {
            DDD.MP = new ICB();
        }
    }
}
