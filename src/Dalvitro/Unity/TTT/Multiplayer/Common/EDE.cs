/*
 * Holds a single total that CB replaces outright, unlike CDE.FB, which adds to its total.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class EDE
    {
        private uint _score;

        public uint get_BB()
        {
            return _score;
        }

        private void set_BB(uint value)
        {
            _score = value;
        }

        public void CB(uint score)
        {
            set_BB(score);
        }
    }
}
