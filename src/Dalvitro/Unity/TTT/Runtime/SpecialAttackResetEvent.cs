/*
 * Event with type byte 36 and no fields of its own. The parameterless constructor makes one
 * directly, and the byte[] constructor gives the payload to the base class.
 */
using JetBrains.Annotations;

using Dalvitro.Unity.TTT.Logic.BE;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// 必殺技のリセットのイベントを送信します。
    /// </summary>
    public sealed class SpecialAttackResetEvent : GHE
    {
        public SpecialAttackResetEvent ()
        {
        }

        public SpecialAttackResetEvent ([NotNull] byte[] payload) : base (payload)
        {

        }

        public override byte RD => 36;
    }
}
