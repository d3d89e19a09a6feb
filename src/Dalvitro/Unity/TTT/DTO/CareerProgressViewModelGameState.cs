/*
 * Protobuf-serialized view model for the career progress screen, made of text lines with paired X
 * floats, medal and trophy flags, reputation values and the pro's opinion texts.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class CareerProgressViewModelGameState
    {
        [ProtoMember(1)] public string BlackPanelLine2;
        [ProtoMember(2)] public string BlackPanelLine2Value;
        [ProtoMember(3)] public float BlackPanelLine2ValueX;
        [ProtoMember(4)] public string BlackPanelLine3;
        [ProtoMember(5)] public string BlackPanelLine3Value;
        [ProtoMember(6)] public float BlackPanelLine3ValueX;
        [ProtoMember(7)] public bool DisplayTrophyBonus;
        [ProtoMember(8)] public string EventFinish;
        [ProtoMember(9)] public float EventFinishX;
        [ProtoMember(10)] public bool HasMedal;
        /// <summary>
        /// MedalSprite is a SpriteDto with rectangle and rotation data, and HasMedal is a separate
        /// flag stored beside it.
        /// </summary>
        [ProtoMember(11)] public SpriteDto MedalSprite;
        [ProtoMember(12)] public bool NewLevelUnlocked;
        [ProtoMember(13)] public float NormalisedReputation;
        [ProtoMember(14)] public float NormalisedStartingReputation;
        [ProtoMember(15)] public string ProsOpinion;
        [ProtoMember(16)] public string ProsOpinionStrap;
        [ProtoMember(17)] public string ProsOpinionTitle;
        /// <summary>
        /// Plain fields keep their zero, false or null defaults when a saved stream lacks their
        /// tag.
        /// </summary>
        [ProtoMember(18)] public bool RequiresFade;
        [ProtoMember(19)] public string TotalReputation;
        [ProtoMember(20)] public float TotalReputationX;

        public CareerProgressViewModelGameState() { }
    }
}
