/*
 * MME packs a player's profile into a message body. The named constructor takes the values
 * directly, YB gathers them from UQB.QB and UQB.VB, and the DME constructor rebuilds them from
 * received data. TB writes eight fields in a fixed order that the DME constructor reads in the
 * same order, so both must change together. The client hash is handled differently on each side:
 * it is capped when written and passed through HAE.IB when read.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MME : XZ
    {
        private ushort clientHash;
        private byte defaultBallTypeIndex;
        private NBC playerSettings;
        private ushort playerSkin;
        private string playerName;
        private RBB playerAdvantage;
        private uint playerStars;
        private uint playerWood;

        [JF]
        public MME (
            byte defaultBallTypeIndex, ushort playerSkin, string playerName, 
            uint playerWood, uint playerStars, RBB playerAdvantage, 
            ushort clientHash, NBC playerSettings)
        {
            AC = defaultBallTypeIndex;
            CC = playerSkin;
            DC = playerName;
            GC = playerWood;
            FC = playerStars;
            EC = playerAdvantage;
            ZB = clientHash;
            BC = playerSettings;
        }

        /// <summary>
        /// The reads run AC, CC, DC, GC, FC, EC, ZB, BC, matching the order TB writes them. EC and
        /// BC travel as single bytes and are cast back to RBB and NBC here.
        /// </summary>
        public MME (DME command)
        {
            AC = command.EB ();
            CC = command.KB ();
            DC = command.LB ();
            GC = command.MB ();
            FC = command.MB ();
            EC = (RBB)command.EB ();
            ZB = command.KB ();
            BC = (NBC)command.EB ();

            // The raw value read into ZB is replaced by the result of HAE.IB, so after
            // construction ZB is not the number that was on the wire.
            ZB = HAE.IB (ZB);
        }
        
        public static MME YB()
        {
            // playerWood comes from settings.BC cast to uint. The hash, name, skin and stars come
            // from the cosmetics object.
            var settings = UQB.QB;
            var cosmetics = UQB.VB;
            return new MME (
                defaultBallTypeIndex: settings.VB.DD,
                playerSkin: cosmetics.RB,
                playerName: cosmetics.UB, 
                playerWood: (uint)settings.BC,
                playerStars: cosmetics.WB, 
                playerAdvantage: settings.AC,
                clientHash: cosmetics.XB, 
                playerSettings: settings.YB
            );
        }

        public ushort ZB {
            get {
                return clientHash;
            }
            private set {
                clientHash = value;
            }
        }

        public byte AC {
            get {
                return defaultBallTypeIndex;
            }
            private set {
                defaultBallTypeIndex = value;
            }
        }

        public NBC BC {
            get {
                return playerSettings;
            }
            private set {
                playerSettings = value;
            }
        }

        public ushort CC {
            get {
                return playerSkin;
            }
            private set {
                playerSkin = value;
            }
        }

        public string DC {
            get {
                return playerName;
            }
            private set {
                playerName = value;
            }
        }

        public RBB EC {
            get {
                return playerAdvantage;
            }
            private set {
                playerAdvantage = value;
            }
        }

        public uint FC {
            get {
                return playerStars;
            }
            private set {
                playerStars = value;
            }
        }

        public uint GC {
            get {
                return playerWood;
            }
            private set {
                playerWood = value;
            }
        }

        public byte[] TB ()
        {
            // A hash of up to 27 is sent as it is and anything larger is sent as 0. For example,
            // ZB 12 goes out as 12 and ZB 300 goes out as 0.
            ushort version = ZB <= 27 ? ZB : (ushort)0;

            return DNE.CNE.EB (DNE.AB (AC).CB (CC).CB (DC).CB (GC).CB (FC).CB ((byte)EC).CB (version).CB ((byte)BC));
        }

        public override string ToString ()
        {
            return VWF.CB ("[Name:{0}]", DC);
        }
    }
}
