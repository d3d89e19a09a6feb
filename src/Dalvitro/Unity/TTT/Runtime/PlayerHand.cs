/*
 * Builds the display state for one seat at a table. The constructor stores roster data, a policy
 * id and a position, then derives a table tier and seat-index count from the seat total read
 * through SXB.YB. It fills three sprite arrays (green, red and drawn policy cards), each picked
 * slot by slot by GetPolicyCardSprite. It also seeds MyWhoAmI, which CycleWhoAmI later steps
 * through the 1, 3, 5 values held in yCardPositions. localXtc is loaded from TableTier, so
 * ApplyTableSize has to run before UpdateLocalXtc; InitHandScoreViewmodel keeps that order.
 */
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PlayerHand
    {
        public PlayerHand(HEB rosterData, ZGC ri, int pp)
        {
            SetCurrentRosterData(rosterData);
            SetCurrentPolicyId(ri.MB);
            SetPlayerPosition(pp);

            SetCardYoffset(11.0f);

            // InitHandScoreViewmodel calls ApplyTableSize again itself, so it sees the same tier
            // and seat-index count.
            ApplyTableSize();
            InitHandScoreViewmodel();
            InitCurrentChancellorRoster(ri);
            InitHandViewmodel(ri);

            // The starting value may be outside 1, 3 and 5. CycleWhoAmI then treats it as index 0,
            // so the next value is 3.
            SetWhoAmI(SXB.YB.OC);

            // Each index maps to a MyWhoAmI value: 0→1, 1→3, 2→5. CycleWhoAmI walks this table in
            // a loop.
            yCardPositions = new[] 
            { 
                new CardPosition(0, 1),
                new CardPosition(1, 3),
                new CardPosition(2, 5)
            };
        }

        public int LocalUserInstance { get { return SXB.YB.LC; } }
        public int MyInstance { get { return LocalUserInstance; } }

        public int TableTier { get; private set; }

        /// <summary>
        /// localXtc is only set by UpdateLocalXtc, which the constructor reaches through
        /// InitHandScoreViewmodel.
        /// </summary>
        public string CurrentSeatedPlayerName { get { return localXtc.SB; } }

        public ushort MyCardId { get { return CurrentRosterData.SB; } }

        public int MyWhoAmI { get; private set; }

        public OH MyWhoAmIImage
        {
            get
            {
                // Only 1 and 3 have their own images. Every other value, including 5 from the
                // cycle table, gets LR.KB.
                switch (MyWhoAmI)
                {
                    case 1:
                        return LR.EB;
                    case 3:
                        return LR.HB;
                    case 2:
                    default:
                        return LR.KB;
                }
            }
        }

        /// <summary>
        /// The "D" format gives plain decimal digits with no group separators, e.g. 7 becomes "7".
        /// </summary>
        public string LocalTotalTableSeatsRaw { get { return this.LocalTotalTableSeats.ToString("D"); } }

        public float LocalTotalTableSeatsFloat { get { return this.LocalTotalTableSeats; } }

        public float PlayerPosition { get; private set; }
        public float CardYoffset { get; private set; }

        public int GreenSeatCount { get; private set; }
        public int SeatIndexCount { get; private set; }

        public string CaptionText { get; private set; }
        public string DisplaySpeechBubbleText { get; private set; }

        public HEB CurrentRosterData { get; private set; }

        public AIB CurrentPolicyId { get; private set; }

        public ushort MyPolicyCard { get { return this.CurrentRosterData.NB; } }

        public string MySeatedName { get { return this.CurrentRosterData.OB; } }

        public OH[] CurrentPolicyCardCountGreen { get; private set; }

        public OH[] CurrentPolicyCardCountRed { get; private set; }

        public QPD LocalHandViewmodel { get; private set; }

        public OH[] CurrentPolicyCardDrawn { get; private set; }

        public bool DrawPolicyCard { get; set; }

        private int LocalTotalTableSeats { get { return SXB.YB.NC; } }

        public void UpdateLocalXtc()
        {
            localXtc = XTC.MB(this.TableTier);
        }

        public void CycleWhoAmI()
        {
            // An unknown MyWhoAmI gives index 0, so the cycle moves on to the value at index 1.
            var index = this.GetPositionIndex(this.MyWhoAmI);

            // Wraps after the last index: 0→1, 1→2, 2→0. So MyWhoAmI goes 1→3→5→1.
            var next = (byte)(index < 2 ? index + 1 : 0);

            this.SetWhoAmI(this.GetPositionValue(next));
        }

        public int? GetCurrentPolicyImageId(int id)
        {
            // -1 is turned into null, and every other id is passed through unchanged.
            if (id == -1)
                return null;

            return id;
        }

        public void InitHandScoreViewmodel()
        {
            ApplyTableSize();

            // SeatIndexCount comes from ApplyTableSize above. Its default of 0 is still passed to
            // PYB.ID.
            var lCard = PYB.ID(this.SeatIndexCount);
            SetGreenSeatCount(lCard.OC);
            SetDisplaySpeechBubbleText(lCard.PC);
            // Each single space becomes two, so "a b" becomes "a  b" in the caption.
            SetCaptionText(DisplaySpeechBubbleText.Replace(" ", "  "));

            // These counts may be fractional. GetPolicyCardSprite shows a half step as the middle
            // sprite.
            float liberalCardPositions = lCard.VC;
            float fascistCardPositions = lCard.WC;

            SetCurrentPolicyCardCountGreen(new[]
            {
                GetPolicyCardSprite(1, liberalCardPositions), 
                GetPolicyCardSprite(2, liberalCardPositions), 
                GetPolicyCardSprite(3, liberalCardPositions), 
                GetPolicyCardSprite(4, liberalCardPositions)
            });

            SetCurrentPolicyCardCountRed(new[]
            {
                GetPolicyCardSprite(1, fascistCardPositions), 
                GetPolicyCardSprite(2, fascistCardPositions), 
                GetPolicyCardSprite(3, fascistCardPositions), 
                GetPolicyCardSprite(4, fascistCardPositions)
            });

            // Refreshes localXtc for the TableTier that ApplyTableSize just set.
            UpdateLocalXtc();
        }

        private void ApplyTableSize()
        {
            // Maps the seat total to a tier and seat-index count. For example, 5 seats give tier 3
            // and index 15. Any total outside 2–11 falls back to tier 1 and index 0.
            switch (this.LocalTotalTableSeats)
            {
                case 2:
                    SetTableTier(1);
                    SetSeatIndexCount(2);
                    return;
                case 3:
                    SetTableTier(2);
                    SetSeatIndexCount(6);
                    return;
                case 4:
                    SetTableTier(3);
                    SetSeatIndexCount(12);
                    return;
                case 5:
                    SetTableTier(3);
                    SetSeatIndexCount(15);
                    return;
                case 6:
                    SetTableTier(4);
                    SetSeatIndexCount(17);
                    return;
                case 7:
                    SetTableTier(4);
                    SetSeatIndexCount(19);
                    return;
                case 8:
                    SetTableTier(5);
                    SetSeatIndexCount(23);
                    return;
                case 9:
                    SetTableTier(6);
                    SetSeatIndexCount(28);
                    return;
                case 10:
                    SetTableTier(6);
                    SetSeatIndexCount(30);
                    return;
                case 11:
                    SetTableTier(7);
                    SetSeatIndexCount(31);
                    return;
                default:
                    SetTableTier(1);
                    SetSeatIndexCount(0);
                    return;
            }
        }

        private byte GetPositionValue(int index)
        {
            // Finds an entry by index. An unknown index returns 1, the first value in the table.
            var card = this.yCardPositions.FirstOrDefault(x => x.Index == index); 

            if (card != null)
            {
                return card.Value;
            }

            return 1;
        }

        private byte GetPositionIndex(int value)
        {
            // Reverse lookup by value. An unknown value returns index 0.
            var card = this.yCardPositions.FirstOrDefault(x => x.Value == value);

            if (card != null)
            {
                return card.Index;
            }

            return 0;
        }

        private void InitHandViewmodel(ZGC ri)
        {
            SetLocalHandViewmodel(new QPD(ri.JB, ri.MB, ri.PB));
        }

        private void InitCurrentChancellorRoster(ZGC ri)
        {
            var policy = ri.MB;

            // All five slots use the same weight, so the slots fill from position 1 up to that
            // weight.
            SetCurrentPolicyDrawn(new[]
            {
                GetPolicyCardSprite(1, this.GetPolicyWeight(policy)), 
                GetPolicyCardSprite(2, this.GetPolicyWeight(policy)), 
                GetPolicyCardSprite(3, this.GetPolicyWeight(policy)), 
                GetPolicyCardSprite(4, this.GetPolicyWeight(policy)), 
                GetPolicyCardSprite(5, this.GetPolicyWeight(policy))
            });
        }

        private float GetPolicyWeight(AIB policy)
        {
            int value = (int)policy;

            // Enum values 1–5 pass through as the count, and anything else becomes 0. A count of 0
            // makes every slot the empty LR.MB sprite.
            return value >= 1 && value <= 5 ? value : 0f;
        }

        private void SetCurrentPolicyId(AIB v) { CurrentPolicyId = v; }
        private void SetCurrentRosterData(HEB v) { CurrentRosterData = v; }
        private void SetPlayerPosition(float v) { PlayerPosition = v; }
        private void SetCardYoffset(float v) { CardYoffset = v; }
        private void SetWhoAmI(int v) { MyWhoAmI = v; }
        private void SetTableTier(int v) { TableTier = v; }
        private void SetSeatIndexCount(int v) { SeatIndexCount = v; }

        private void SetDisplaySpeechBubbleText(string v) { DisplaySpeechBubbleText = v; }
        private void SetCaptionText(string v) { CaptionText = v; }

        private void SetGreenSeatCount(int v) { GreenSeatCount = v; }

        private void SetCurrentPolicyCardCountGreen(OH[] v) { CurrentPolicyCardCountGreen = v; }

        private void SetCurrentPolicyCardCountRed(OH[] v) { CurrentPolicyCardCountRed = v; }

        private void SetLocalHandViewmodel(QPD v) { LocalHandViewmodel = v; }

        private void SetCurrentPolicyDrawn(OH[] v) { CurrentPolicyCardDrawn = v; }

        /// <summary>
        /// Compares a 1-based slot position with a possibly fractional count. For example, with
        /// count 2.5, position 1 gives 1.5 ≥ 0 (LR.NB); position 3 gives −0.5 (LR.OB); position 4
        /// gives −1.5 (LR.MB).
        /// </summary>
        private OH GetPolicyCardSprite(int position, float cardCount)
        {
            if (cardCount - position >= 0f)
            {
                return LR.NB;
            }

            if (cardCount - position >= -0.5f)
            {
                return LR.OB;
            }

            return LR.MB;
        }

        #region Fields

        /// <summary>
        /// Fixed lookup table, set once in the constructor and only read by GetPositionValue and
        /// GetPositionIndex.
        /// </summary>
        private readonly CardPosition[] yCardPositions;
        
        /// <summary>
        /// Holds the XTC entry for the current TableTier. It goes out of date if the tier changes
        /// and UpdateLocalXtc is not called again.
        /// </summary>
        private XTC localXtc;

        #endregion

        #region Nested Type: CardPosition

        /// <summary>
        /// Pairs a position index with its MyWhoAmI value. Both are bytes, so lookups compare them
        /// against ints through implicit widening.
        /// </summary>
        private sealed class CardPosition
        {
            public CardPosition(byte index, byte value)
            {
                Index = index;
                Value = value;
            }

            public byte Index { get; private set; }

            public byte Value { get; private set; }
        }

        #endregion
    }
}
