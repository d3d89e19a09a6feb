/*
 * Keeps a streak counter and a running total: each FB call lengthens the streak and adds points
 * weighted by it, and EB clears only the streak.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class CDE
    {
        private byte _streak;
        private uint _score;

        public byte get_CB()
        {
            return _streak;
        }

        private void set_CB(byte value)
        {
            _streak = value;
        }

        public uint get_DB()
        {
            return _score;
        }

        private void set_DB(uint value)
        {
            _score = value;
        }

        public void EB()
        {
            set_CB(0);
        }

        public void FB(byte points)
        {
            // The streak grows before it multiplies, so three calls with points 10 after a reset
            // add 10, 20 and then 30, for a total of 60.
            set_CB((byte)(get_CB() + 1));
            set_DB(get_DB() + (uint)points * (uint)get_CB());
        }
    }
}
