/*
 * Persists a player profile in wrappers keyed "Profile.*". Flag and skin changes send a message
 * with the new value, and name changes report the new length. Names are cut to BB characters, and
 * prestige writes report the value read back after storing.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HPB : GPB
    {
        readonly MNB flag;
        readonly NNB playerName;
        readonly VOB playerCardAwarded;
        readonly MNB prestige;
        readonly MNB skin;

        public HPB(VS aSettings)
        {
            // Both validators accept everything; on change the new value is narrowed to UInt16 and
            // wrapped in an MS for BD.AD.OC.
            this.flag = new MNB("Profile.Flag", 0, aSettings, aValue => true, aValue => true, null, delegate(Int32 aOldValue, Int32 aNewValue)
            {
                BD.AD.OC<MS>(new MS((UInt16) aNewValue));
            });

            // Defaults to GNB.EB; three predicates require JK.CB to be false for the value, and
            // the last lambda cuts it to BB characters, so a 12-character name keeps its first 10.
            this.playerName = new NNB("Profile.Name", GNB.EB, aSettings, aValue => !JK.CB(aValue), aValue => !JK.CB(aValue), aValue => !JK.CB(aValue), aValue =>
            {
                if (aValue.Length <= this.BB)
                {
                    return aValue;
                }

                return aValue.Substring(0, this.BB);
            });

            // Gets OD.DB<WNB>() where the other fields get aSettings.
            this.playerCardAwarded = new VOB("Profile.PlayerCardAwarded", false, OD.DB<WNB>());

            // Default 100 with no validators or callback.
            this.prestige = new MNB("Profile.Prestige", 100, aSettings, null, null, null, null);

            this.skin = new MNB("Profile.Skin", 0, aSettings, aValue => true, aValue => true, null, delegate(Int32 aOldValue, Int32 aNewValue)
            {
                BD.AD.OC<NS>(new NS((UInt16) aNewValue));
            });

            // Reports the length of the new name, after any truncation by the wrapper's last
            // lambda, as UInt32.
            this.playerName.GB += delegate(String aOldText, String aNewText)
            {
                LHB.IHB.DHB.EB((UInt32) aNewText.Length);
            };
        }

        public override UInt16 SB
        {
            get
            {
                return (UInt16) this.flag.GB;
            }

            set
            {
                this.flag.GB = value;
            }
        }

        public override Boolean TB
        {
            get
            {
                // True once the name differs from the default GNB.EB.
                return this.UB != GNB.EB;
            }
        }

        public override String UB
        {
            get
            {
                return this.playerName.HB;
            }

            set
            {
                this.playerName.HB = value;
            }
        }

        public override Boolean VB
        {
            get
            {
                return this.playerCardAwarded.DB;
            }

            set
            {
                this.playerCardAwarded.DB = value;
            }
        }

        public override UInt32 WB
        {
            get
            {
                return (UInt32) this.prestige.GB;
            }

            set
            {
                this.prestige.GB = (Int32) value;
                // Reports prestige.GB read back after the write, so it carries what the wrapper
                // kept rather than the raw argument.
                SU.BB.UB.HB((UInt32) this.prestige.GB);
            }
        }

        public override UInt16 XB
        {
            get
            {
                return (UInt16) this.skin.GB;
            }

            set
            {
                // Runs before the skin is stored, so it happens ahead of the skin change callback.
                LHB.IHB.WGB.GB(value);

                this.skin.GB = value;
            }
        }

        public override void Dispose()
        {
        }

        public override void YB()
        {
            // Calls HB only on prestige and skin; flag, name and card award are left as they are.
            this.prestige.HB();
            this.skin.HB();
        }
    }
}
