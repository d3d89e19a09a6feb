/*
 * PME describes a match setup as a message body: the arena, both ball indices, the match type, the
 * length and two flags. TB writes the arena as the byte from HC.BD, and the DME constructor turns
 * that byte back into an LAD through LAD.NC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    
    /// <summary>
    /// A data object holding various match data.
    /// </summary>
    public sealed class PME : XZ
    {
        private LAD arena;
        private byte hostBallIndex;
        private byte guestBallIndex;
        private byte matchType;
        private bool hostPlaysA;
        private bool isBestOfFive;
        /// <summary>
        /// This field is a byte, so the match length is limited to values from 0 to 255.
        /// </summary>
        private byte matchLengthSeconds;

        public PME (LAD arena, byte hostBallIndex, byte guestBallIndex, byte matchType, bool hostPlaysA, bool isBestOfFive, byte matchLengthSeconds)
        {
            HC = arena;
            IC = hostBallIndex;
            JC = guestBallIndex;
            KC = matchType;
            WB = hostPlaysA;
            LC = isBestOfFive;
            MC = matchLengthSeconds;
        }

        /// <summary>
        /// The read order is arena, host ball, guest ball, match type, length, then the two
        /// booleans. This differs from the public constructor's parameter order, and it must stay
        /// in step with TB, not with that constructor.
        /// </summary>
        public PME(DME data)
        {
            HC = LAD.NC ((int)data.EB());
            IC = data.EB ();
            JC = data.EB ();
            KC = data.EB ();
            MC = data.EB ();
            WB = data.DB ();
            LC = data.DB ();
        }

        public LAD HC {
            get {
                return arena;
            }
            private set {
                arena = value;
            }
        }

        public byte IC {
            get {
                return hostBallIndex;
            }
            private set {
                hostBallIndex = value;
            }
        }

        public byte JC {
            get {
                return guestBallIndex;
            }
            private set {
                guestBallIndex = value;
            }
        }

        public byte KC {
            get {
                return matchType;
            }
            private set {
                matchType = value;
            }
        }

        public bool WB {
            get {
                return hostPlaysA;
            }
            private set {
                hostPlaysA = value;
            }
        }

        public bool LC {
            get {
                return isBestOfFive;
            }
            private set {
                isBestOfFive = value;
            }
        }

        public byte MC {
            get {
                return matchLengthSeconds;
            }
            private set {
                matchLengthSeconds = value;
            }
        }

        public byte[] TB ()
        {
            // TB writes the same seven fields in the order the DME constructor reads them, with
            // the length byte placed before WB and LC here too.
            return DNE.CNE.EB (DNE.AB ((byte)HC.BD).CB (IC).CB (JC).CB (KC).CB (MC).CB (WB).CB (LC));
        }

        public override string ToString()
        {
            return VWF.CB ("[MatchData-> Arena:{0}]", HC);
        }
    }
}
