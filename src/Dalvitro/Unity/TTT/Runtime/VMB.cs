/*
 * Persists minimum and maximum player counts per playerContext in a CT store. Keys come from
 * YFB.OFB.MFB.LFB.AB and BB. AD merges incoming "pba" and "pbd" values so the stored range can
 * only narrow, and BD writes the stored values into an outgoing message. Missing values read as
 * null.
 */
using System;
namespace Dalvitro.Unity.TTT.Runtime {
    using Dalvitro.Unity.TTT.DTO;
    using Dalvitro.Unity.TTT.Serializer;

    public sealed class VMB : ZGB
    {
        private readonly CT store;
        private readonly int playerContext;

        public VMB(CT store, int playerContext)
        {
            this.store = store;
            this.playerContext = playerContext;
        }

        public void AD(GNB message)
        {
            if (message.DB("pba"))
            {
                var newMinPlayers = message.HB("pba");
                var minPlayers = HE();
                // A missing minimum counts as 0, so the larger value wins. Example: stored 2 and
                // incoming 4 store 4, while stored 5 and incoming 3 keep 5.
                var mergedMinPlayers = Math.Max(minPlayers ?? 0, newMinPlayers);
                JE(mergedMinPlayers);
            }

            if (message.DB("pbd"))
            {
                var newMaxPlayers = message.HB("pbd");
                var maxPlayers = IE();
                // A missing maximum counts as int.MaxValue, so the first incoming value is stored.
                // Later values can only lower it: stored 8 and incoming 6 store 6.
                var mergedMaxPlayers = Math.Min(maxPlayers ?? int.MaxValue, newMaxPlayers);
                KE(mergedMaxPlayers);
            }
        }

        public int? HE()
        {
            var prefsKey = YFB.OFB.MFB.LFB.AB(playerContext);
            return GetIntOrNull(prefsKey);
        }
        
        public int? IE()
        {
            var prefsKey = YFB.OFB.MFB.LFB.BB(playerContext);
            return GetIntOrNull(prefsKey);
        }
        
        public void JE(int value)
        {
            var prefsKey = YFB.OFB.MFB.LFB.AB(playerContext);
            store.BC(prefsKey, value);
        }
        
        public void KE(int value)
        {
            var prefsKey = YFB.OFB.MFB.LFB.BB(playerContext);
            store.BC(prefsKey, value);
        }
        
        /// <summary>
        /// Only keys with a stored value are written, so a message never carries a null or sentinel
        /// count.
        /// </summary>
        public void BD(JNB message)
        {
            var minPlayers = HE();
            var maxPlayers = IE();
            if (minPlayers != null)
            {
                message.HB("pba", minPlayers.Value);
            }
            if (maxPlayers != null)
            {
                message.HB("pbd", maxPlayers.Value);
            }
        }

        private int? GetIntOrNull(string key)
        {
            // int.MaxValue serves as the absent marker, so a count stored as int.MaxValue also
            // reads back as null.
            var res = store.WB(key, Int32.MaxValue);
            if (res == Int32.MaxValue)
            {
                return null;
            }
            return res;
        }
    }
}
