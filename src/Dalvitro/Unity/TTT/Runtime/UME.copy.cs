/*
 * Drives the hazard details screen. The constructor subscribes OnReturn to Hazard, picks an
 * ImageSaver factory by the runtime type of data, and builds a ZIC whose index callback writes
 * EQB.QB.TB. Open or Restore selects the latest stop, and ShowHazardDetails builds HazardDetails
 * and Strippers. OnProceed leads to Close, which clears the TXC statics and calls Return, and
 * Release removes the subscription made in the constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;
    using System;
    using XQ.WQ.NQ.OQ;
    using XQ.YQ;
    using XQ.YQ.UQ;

    public sealed class UMQ : CZB<
        VME>
    {
        readonly Action Return;
        readonly KW Hazard;
        readonly ZIC State;
        readonly QZB Data;
        readonly QMC Alert;

        HBC HazardDetails;
        GQB Strippers;
        IHD.FHD TransitionTime;

        public UMQ(
            Action returnEvent, 
            KW hazard,
            QZB data, 
            QMC alert,
            URE requisites)                       : base(false)
        {
            Return = returnEvent;
            Hazard = hazard;
            Hazard.PB(OnReturn);
            Data = data;
            Alert = alert;

            // If data matches none of the four types, ImageSaver stays null.
            switch (data)
            {
                case DAC mode:
                    ImageSaver = BNE.XB(mode, requisites);
                    break;
                case EAC mode:
                    ImageSaver = HNQ.XB(mode, requisites);
                    break;
                case FAC mode:
                    ImageSaver = JNE.XB(mode, requisites);
                    break;
                case HAC mode:
                    ImageSaver = LNE.XB(mode, requisites);
                    break;
            }

            State = new ZIC(closureCallback => {
                RD.KO(closureCallback);
                Hazard.OB(null);

            }, closureCallback => {
                TrackScreen();
                RD.UR(closureCallback);
                Hazard.QB(0.2f);

            }, index => EQB.QB.TB = index);
        }

        public ZME ImageSaver { get; private set; }

        public void Open()
        {
            TrackScreen();
            Hazard.NB(0.35f, 0.35f, 0.3f, 0f);
            // TransitionTime is created only here, but OnReturn and OnProceed both use it, so Open
            // must run before either of them on a new instance.
            TransitionTime = IHD.AB(0f, 0.4f, 0.6f, null, 0f, null, null);
            SelectLatestStop();
        }

        public void Release()
        {
            if (Hazard != null)
            {
                Hazard.MB(OnReturn);
            }

            SJ.AB(RD);
            SJ.AB(Strippers);
            SJ.AB(State);
        }

        public void OpenState()
        {
            ShowState();
        }

        public void OpenHazardDetails()
        {
            ShowHazardDetails();
        }

        /// <summary>
        /// Unlike Open, this does not recreate TransitionTime, and it plays a cue at the end.
        /// </summary>
        public void Restore()
        {
            TrackScreen();
            Hazard.NB(0.35f, 0.35f, 0.3f, 0f);
            SelectLatestStop();
            PlayRestoreCue();
        }

        static void PlayRestoreCue()
        {
            TLC.JB(MB.NB);
            BD.YC.IB();
        }

        void OnReturn()
        {
            BD.YC.HB();
            Hazard.JB();
            TransitionTime.CB(0.3f, 0.4f);
            RD.KO(Return);
        }

        void ShowState()
        {
            BD.YC.HB();
            State.EB(EQB.QB.TB, null);
        }

        void OnProceed()
        {
            TransitionTime.CB(0.3f, 0.4f);
            MC.EB(Strippers.OB).GB(Close).FB(null);
        }

        void ShowHazardDetails()
        {
            BD.YC.HB();
            HazardDetails = Data.VB();

            // Set here and cleared in Close. While the screen is open they hold this screen's
            // HazardDetails and a new AKB built from Data.BC.
            TXC.CB = HazardDetails;
            TXC.DB = new AKB(Data.BC);

            // OnProceed, passed in here, is the path that later reaches Close.
            Strippers = HazardDetails.HC(OnProceed);

            MC.EB(Strippers.PB).GB(WithdrawalButtonPressed).GB(Strippers.NB).FB(null);
        }

        void SelectLatestStop()
        {
            // Scans from the last index down and stops at the first entry with FD set, so the
            // highest such index wins. If none is set, TB keeps its old value.
            for (var i = BMC.LB - 1; i >= 0; i--)
            {
                if (EQB.QB.VB[i].FD)
                {
                    EQB.QB.TB = i;
                    return;
                }
            }
        }

        void TrackScreen()
        {
            QIB.EB("Career Event Details: " + Data.CC);
        }

        void WithdrawalButtonPressed(Action action)
        {
            Strippers.QB();
            Hazard.OB(null);
            RD.IP(action);
            Alert.LB();
        }

        /// <summary>
        /// Undoes what ShowHazardDetails set up, then calls Return last.
        /// </summary>
        void Close()
        {
            SJ.AB(Strippers);
            SJ.AB(HazardDetails);
            TXC.CB = null;
            TXC.DB = null;
            Hazard.QB();
            Alert.KB();
            Return();
        }
    }
}
