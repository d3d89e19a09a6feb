/*
 * View model for the times-up screen, holding bronze, silver and gold thresholds, a medal sprite,
 * a message, rows and layout offsets.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class TimesUpViewModelGameState
    {
        private TimesUpViewModelRowDataGameState[] rows;

        [ProtoMember(1)] public int BronzeThreshold;
        [ProtoMember(2)] public bool DisplayQuitButton;
        [ProtoMember(3)] public int GoldThreshold;
        [ProtoMember(4)] public bool IsPersonalBest;
        [ProtoMember(5)] public SpriteDto MedalSprite;
        [ProtoMember(6)] public float MedalX;
        [ProtoMember(7)] public string Message;
        [ProtoMember(8)] public float MessageX;
        [ProtoMember(9)] public float RowXOffset;
        /// <summary>
        /// Tags, not declaration order, define the wire layout, so Rows is 10 and SilverThreshold
        /// is 11.
        /// </summary>
        [ProtoMember(11)] public int SilverThreshold;

        [ProtoMember(10)]
        public TimesUpViewModelRowDataGameState[] Rows
        {
            // Returns a new empty array while unset, never null.
            get => rows ?? new TimesUpViewModelRowDataGameState[0];
            set => rows = value;
        }

        [ProtoMember(12)] public int EventIndex;
    }
}
