/*
 * Supplies the behaviour shared by both sides. EC and FC pass a JAB action to DC, while GC, HC and
 * IC pass one to CC together with an accuracy of zero, the experience-based value or a randomised
 * one. Experience drives both the accuracies and the YB values. Only 5 and 3 have entries of their
 * own, so any other level, such as 4, is treated like the lowest.
 */
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Runtime {
    public abstract class OX : AX<IX> {
        #region Constructors

        private readonly byte experience;


        protected OX(WX generatorSeed, byte experience) : base(generatorSeed) {
            this.experience = experience;
            RB = JAB.AB;
        }

        #endregion

        #region Public Methods

        public void EC() {
            DC(JAB.BB);
        }

        public void FC() {
            DC(JAB.CB);
        }

        public void GC() {
            CC(JAB.DB, 0);
        }

        public void HC() {
            CC(JAB.FB, BaseAccuracy());
        }

        public void IC() {
            CC(JAB.EB, RandomAccuracy());
        }

        #endregion

        private byte BaseAccuracy() {
            switch (experience) {
                case 5:
                    return 90;

                case 3:
                    return 70;

                default:
                    return 50;
            }
        }

        private byte RandomAccuracy() {
            // A new ZFB is created on every call, fed the base accuracy, 11, the experience and
            // four values read from BB.QB.
            var r = new ZFB();
            var ut = BB.QB;

            return r.AB(BaseAccuracy(), 11, experience, ut.FB, ut.EB, ut.HB, ut.GB);
        }

        /// <summary>
        /// JAB.GB yields 5 before BB.OB is looked at; otherwise an experience-3 side gets 15 under
        /// NAB.AB, 7 under NAB.BB and 0 for any other BB.OB value.
        /// </summary>
        protected override byte YB(JAB action) {
            if (action == JAB.GB) {
                return 5;
            }

            switch (BB.OB) {
                case NAB.AB:
                    switch (experience) {
                        case 5:
                            return 20;

                        case 3:
                            return 15;

                        default:
                            return 10;
                    }
                case NAB.BB:
                    switch (experience) {
                        case 5:
                            return 10;

                        case 3:
                            return 7;

                        default:
                            return 5;
                    }
                default:
                    return 0;
            }
        }
    }
}
