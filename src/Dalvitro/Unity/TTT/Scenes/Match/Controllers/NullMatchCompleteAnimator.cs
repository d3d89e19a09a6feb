/*
 * Match-complete animator that shows nothing: Display calls its callback at once, and every other
 * member does nothing.
 */
using System.Collections;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class NullMatchCompleteAnimator : IMatchCompleteAnimator
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// The callback runs on the coroutine's first step, and the coroutine then ends.
        /// </summary>
        public IEnumerator Display(System.Action onComplet)
        {
            onComplet();
            yield break;
        }

        public void Prepare()
        {
        }

        public IEnumerator Recover()
        {
            yield break;
        }
    }
}
