/*
 * Invokes the stored callback with its id only when CB receives a level exactly equal to RZB.EB;
 * every other level is ignored.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WRB
    {
        private readonly int id;

        private readonly Action<int> callback;

        public WRB(int id, Action<int> callback)
        {
            this.id = id;
            this.callback = callback;
        }

        public void CB(int level)
        {
            if (level == RZB.EB) {
                callback(id);
            }
        }
    }
}
