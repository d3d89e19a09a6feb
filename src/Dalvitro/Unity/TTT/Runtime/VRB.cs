/*
 * Invokes the stored callback with its id whenever CB receives a level of 50 or more; lower levels
 * do nothing.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VRB
    {
        private readonly int id;

        private readonly Action<int> callback;

        public VRB(int id, Action<int> callback)
        {
            this.id = id;
            this.callback = callback;
        }

        public void CB(int level)
        {
            if (level >= 50) {
                callback(id);
            }
        }
    }
}
