/*
 * Pairs a user id in CB with a private UCD value that is read only through EB, which casts it to
 * int. The parameterless constructor sets neither, so CB stays 0.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TCD
    {
        public int CB { get; set; }
        public int EB
        {
            get => (int)Ground;
        }
        private UCD Ground { get; set; }

        public TCD()
        {
        }

        public TCD(UCD ground, int userId)
        {
            CB = userId;
            Ground = ground;
        }
    }
}
