/*
 * Counts consecutive GB calls and reports a multiplier for each through both callbacks set by EB,
 * which must run before GB. FB ends the streak.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PBC : OBC
    {
        public OBC EB(System.Action<int> onMultiplier, System.Action<int, UnityEngine.Vector3> onMultiplierAt)
        {
            _onMultiplier = onMultiplier;
            _onMultiplierAt = onMultiplierAt;

            return this;
        }

        public void FB()
            => _streak = 0;

        public void GB(UnityEngine.Vector3 position)
        {
            // The first call after FB or construction yields 1. Later calls pass the previous
            // value plus one and 3 to GK.CB, so the second gives GK.CB(2, 3).
            if ((++_streak) == 1)
            {
                _multiplier = 1;
            }
            else
            {
                _multiplier = GK.CB(_multiplier + 1, 3);
            }

            _onMultiplier(_multiplier);
            _onMultiplierAt(_multiplier, position);
        }

        private System.Action<int> _onMultiplier;

        private System.Action<int, UnityEngine.Vector3> _onMultiplierAt;

        private int _multiplier;

        private int _streak;
    }
}
