/*
 * Keeps the newest received id plus a 32-bit field in which bit k marks id CurrentId - (k + 1) as
 * received. Older or duplicate ids are ignored.
 */
namespace Lanrimex.Core.Networking
{
    public class IncomingPacketTracker
    {
        private const int BitfieldLimit = 32;

        public uint BitField { get; private set; }

        public uint CurrentId { get; private set; }

        public void Record(uint id)
        {
            if (CurrentId == 0) RecordFirstPacket(id);
            else if (id > CurrentId) RecordNewerPacket(id);
        }

        private void RecordFirstPacket(uint id)
        {
            CurrentId = id;
            BitField = 0;
        }

        private void RecordIdInBitField(int i)
        {
            BitField |= (uint) (1 << (i - 1));
        }

        private void RecordNewerPacket(uint id)
        {
            var difference = id - CurrentId;
            CurrentId = id;
            
            if (difference > BitfieldLimit)
            {
                BitField = 0;
                return;
            }

            var shift = (int) difference;
            // C# masks uint shift counts to five bits, so a shift of 32 would leave the field
            // unchanged. The field is cleared instead, and then only bit 31 is set, for the
            // previous id.
            BitField = shift >= BitfieldLimit ? 0 : BitField << shift;
            RecordIdInBitField(shift);
        }
    }
}
