/*
 * An IBoostProvider that never boosts: both methods return 0 whatever the input, and Level is
 * never set, so it stays 0.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class NullBoostProvider : IBoostProvider
    {
        public float DecrementForShot(float dispMag)
        {
            return 0;
        }

        public float GetBoostForShot()
        {
            return 0;
        }

        public float Level { get; private set; }
    }
}
