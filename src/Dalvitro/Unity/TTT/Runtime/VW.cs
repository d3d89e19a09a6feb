/*
 * Exposes a player's data through fields of the JPB object. Read-only values come from JPB.QB,
 * while each writable property reads and writes a field of JPB.VB, so a set changes that shared
 * object directly.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.DTO;

    /// Base implementation of the player adapter
    public class VW : UW
    {
        /// <inheritdoc />
        public byte LB
        {
            get { return JPB.QB.UB.DD; }
        }

        /// <inheritdoc />
        public SZB MB
        {
            get { return JPB.QB.XB; }
        }

        /// <inheritdoc />
        public ushort NB
        {
            get { return JPB.VB.SB; }
            // Nothing is cached here, so every other reader of JPB.VB sees the new value at once.
            set { JPB.VB.SB = value; }
        }

        /// <inheritdoc />
        public string OB
        {
            get { return JPB.VB.UB; }
            set { JPB.VB.UB = value; }
        }

        /// <inheritdoc />
        public LAB PB
        {
            get { return JPB.QB.ZB; }
        }

        /// <inheritdoc />
        public uint QB
        {
            get { return JPB.VB.WB; }
            set { JPB.VB.WB = value; }
        }

        /// <inheritdoc />
        public uint RB
        {
            get { return (uint)JPB.QB.AC; }
        }

        /// <inheritdoc />
        public ushort SB
        {
            get { return JPB.VB.XB; }
            set { JPB.VB.XB = value; }
        }
    }
}
