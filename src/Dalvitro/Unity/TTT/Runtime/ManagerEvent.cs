/*
 * Event with type byte 33 and a GE value of 1000. It adds no fields of its own.
 */
using JetBrains.Annotations;

using Dalvitro.Unity.TTT.Logic.BE;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ManagerEvent : AFE
    {
        public override byte RD => 33;

        protected override int? GE => 1000;
    }
}
