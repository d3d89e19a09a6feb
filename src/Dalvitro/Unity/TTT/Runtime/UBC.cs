/*
 * Each CB raises a streak and sets _sound.RB to 1 plus GK.CB(streak / 20, 0.7) before WB(0); a
 * streak of 5, for example, passes 0.25. DB plays ES.MB.RB() only if a streak was running, then
 * resets it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UBC : System.IDisposable
    {
        public UBC()
            => _sound = ES.MB.AE(false);

        public void Dispose()
            => UJ.AB(_sound);

        public void CB()
        {
            ++_streak;

            _sound.RB = 1f + GK.CB(_streak / 20f, 0.7f);
            _sound.WB(0f);
        }

        public void DB()
        {
            if (_streak > 0)
            {
                ES.MB.RB().WB(0f);
            }

            _streak = 0;
        }

        private readonly XR _sound;

        private int _streak;
    }
}
