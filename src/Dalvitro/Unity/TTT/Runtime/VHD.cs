/*
 * Supplies the shared state and event fields for the match behaviours derived from it. The
 * constructor gives each instance eighteen ML fields, each a new UHD built from a descriptive
 * label, and fills fourteen public GID fields. The GID fields come from static caches, so after
 * the first construction every instance of every subclass holds the same fourteen GID objects,
 * while the ML objects are created fresh per instance. WHD, XHD, YHD and ZHD override GE and pass
 * these fields to UE and the chained calls that follow it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.Audio;
    using Dalvitro.Unity.TTT.DTO;
    using Dalvitro.Unity.TTT.Localisation;
    using Dalvitro.Unity.TTT.Managers;
    using UnityEngine;

    /// <summary>
    /// Used inside the tournament directory, this component
    /// controls the behaviour of the match this collection
    /// represents.
    /// </summary>
    public abstract class VHD : WDC
    {
        #region fields

        /// <summary>
        /// Each readonly ML is assigned exactly once in the constructor to its own UHD, so a
        /// subclass can read these but never replace them.
        /// </summary>
        protected readonly ML NB;
        protected readonly ML OB;
        protected readonly ML PB;
        protected readonly ML QB;
        protected readonly ML AD;
        protected readonly ML BD;
        protected readonly ML CD;
        protected readonly ML TB;
        protected readonly ML DD;
        protected readonly ML UB;
        protected readonly ML ED;
        protected readonly ML WB;
        protected readonly ML XB;
        protected readonly ML YB;
        protected readonly ML FD;
        protected readonly ML GD;
        protected readonly ML ZB;
        protected readonly ML HD;

        /// <summary>
        /// These are public and writable and start as references to the shared cached GIDs.
        /// Reassigning one changes only that instance, but any state inside the referenced GID is
        /// seen by every instance.
        /// </summary>
        public GID ID;
        public GID JD;
        public GID KD;
        public GID LD;
        public GID MD;
        public GID ND;
        public GID OD;
        public GID PD;
        public GID QD;
        public GID CC;
        public GID DC;
        public GID EC;
        public GID RD;
        public GID SD;

        /// <summary>
        /// Static fields on a non-generic class, so one set is shared by VHD and all its
        /// subclasses; each starts null, is filled by the first constructor run and is reused
        /// afterwards.
        /// </summary>
        private static GID cachedEvent01;
        private static GID cachedEvent02;
        private static GID cachedEvent03;
        private static GID cachedEvent04;
        private static GID cachedEvent05;
        private static GID cachedEvent06;
        private static GID cachedEvent07;
        private static GID cachedEvent08;
        private static GID cachedEvent09;
        private static GID cachedEvent10;
        private static GID cachedEvent11;
        private static GID cachedEvent12;
        private static GID cachedEvent13;
        private static GID cachedEvent14;

        #endregion

        #region constructors

        /// <summary>
        /// Within each step a cache is filled before it is copied into its field, so none of the
        /// fourteen GID fields is left null once construction ends.
        /// </summary>
        protected VHD()
            :
            base()
        {
            // Each label is passed unchanged through UHD to the ML base; two instances of the same
            // subclass get separate ML objects with equal labels.
            NB = new UHD("ItsALetService");
            OB = new UHD("ItsTheOpponentsTurnToServe");
            PB = new UHD("ItsYourOpponentsTurnToHitTheBall");
            QB = new UHD("ItsYourTurnToServe");
            AD = new UHD("TheBallIsInPlay");
            BD = new UHD("TheBallIsOnYourSideOfTheTable");
            CD = new UHD("TheBallShouldBeLeft");
            TB = new UHD("ThePointIsOver");
            DD = new UHD("YouAreWaitingForTheBallToCrossTheNet");
            UB = new UHD("YouAreWaitingForTheMatchToStart");
            ED = new UHD("YouAreWaitingForTheUmpireToSayServe");
            WB = new UHD("YouAreWaitingForTheUmpiresVerdict");
            XB = new UHD("YouAreWaitingForYourOpponentToReturnTheBall");
            YB = new UHD("YouHaveBeenToldToServe");
            FD = new UHD("YouHaveHitTheBall");
            GD = new UHD("YouServe");
            ZB = new UHD("switchToRallyingBehaviour");
            HD = new UHD("YourOpponentIsServing");

            // Lazy fill: only the first VHD constructed creates the GID, and later constructions
            // skip the new and copy the reference. Building a WHD and then an XHD gives both the
            // same object in ID.
            if (cachedEvent01 == null)
            {
                cachedEvent01 = new GID(EventMarker01);
            }
            ID = cachedEvent01;

            if (cachedEvent02 == null)
            {
                cachedEvent02 = new GID(EventMarker02);
            }
            JD = cachedEvent02;

            if (cachedEvent03 == null)
            {
                cachedEvent03 = new GID(EventMarker03);
            }
            KD = cachedEvent03;

            if (cachedEvent04 == null)
            {
                cachedEvent04 = new GID(EventMarker04);
            }
            LD = cachedEvent04;

            if (cachedEvent05 == null)
            {
                cachedEvent05 = new GID(EventMarker05);
            }
            MD = cachedEvent05;

            if (cachedEvent06 == null)
            {
                cachedEvent06 = new GID(EventMarker06);
            }
            ND = cachedEvent06;

            if (cachedEvent07 == null)
            {
                cachedEvent07 = new GID(EventMarker07);
            }
            OD = cachedEvent07;

            if (cachedEvent08 == null)
            {
                cachedEvent08 = new GID(EventMarker08);
            }
            PD = cachedEvent08;

            if (cachedEvent09 == null)
            {
                cachedEvent09 = new GID(EventMarker09);
            }
            QD = cachedEvent09;

            if (cachedEvent10 == null)
            {
                cachedEvent10 = new GID(EventMarker10);
            }
            // The same pattern continues for the tenth to fourteenth markers, which fill CC, DC,
            // EC, RD and SD.
            CC = cachedEvent10;

            if (cachedEvent11 == null)
            {
                cachedEvent11 = new GID(EventMarker11);
            }
            DC = cachedEvent11;

            if (cachedEvent12 == null)
            {
                cachedEvent12 = new GID(EventMarker12);
            }
            EC = cachedEvent12;

            if (cachedEvent13 == null)
            {
                cachedEvent13 = new GID(EventMarker13);
            }
            RD = cachedEvent13;

            if (cachedEvent14 == null)
            {
                cachedEvent14 = new GID(EventMarker14);
            }
            SD = cachedEvent14;
        }

        #endregion

        #region methods

        /// <summary>
        /// The fourteen marker methods have empty bodies, so invoking one has no effect. Each is
        /// referenced only by its matching cache line, so every GID is built from a different
        /// static method.
        /// </summary>
        private static void EventMarker01()
        {
        }

        private static void EventMarker02()
        {
        }

        private static void EventMarker03()
        {
        }

        private static void EventMarker04()
        {
        }

        private static void EventMarker05()
        {
        }

        private static void EventMarker06()
        {
        }

        private static void EventMarker07()
        {
        }

        private static void EventMarker08()
        {
        }

        private static void EventMarker09()
        {
        }

        private static void EventMarker10()
        {
        }

        private static void EventMarker11()
        {
        }

        private static void EventMarker12()
        {
        }

        private static void EventMarker13()
        {
        }

        private static void EventMarker14()
        {
        }

        #endregion

        #region types

        /// <summary>
        /// UHD adds no behaviour to ML beyond the NJF attribute, whose arguments include a Debug
        /// level and a log file path.
        /// </summary>
        [NJF(OJF.Debug, "/logs/cpuBehaviourStates.log", false, "")]
        public sealed class UHD : ML
        {
            /// <summary>
            /// child is the label string from VHD's constructor, such as ThePointIsOver.
            /// </summary>
            public UHD(string child) : base(child)
            {

            }
        }
        #endregion
    }
}
