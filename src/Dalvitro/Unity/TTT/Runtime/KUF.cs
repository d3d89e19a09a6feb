/*
 * Seven getters each wrap one RZB member in a fresh BQF per read. In name order they follow the
 * run TY, UY, VY, WY, XY, YY, with DB as the exception.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KUF : AUE
    {
        public BQF AB {
            get {
                return new BQF(RZB.TY);
            }
        }

        public BQF BB {
            get {
                return new BQF(RZB.UY);
            }
        }

        public BQF CB {
            get {
                return new BQF(RZB.VY);
            }
        }

        /// <summary>
        /// DB takes RZB.AY and breaks the run, and EB resumes at WY. The letter pattern therefore
        /// cannot be used to infer DB's member.
        /// </summary>
        public BQF DB {
            get {
                return new BQF(RZB.AY);
            }
        }

        public BQF EB {
            get {
                return new BQF(RZB.WY);
            }
        }

        public BQF FB {
            get {
                return new BQF(RZB.XY);
            }
        }

        public BQF GB {
            get {
                return new BQF(RZB.YY);
            }
        }
    }
}
