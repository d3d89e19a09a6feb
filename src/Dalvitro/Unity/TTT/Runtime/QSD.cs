/*
 * Collects the keys reported by the store's GD event into one '|'-joined PlayerPrefs string, where
 * they persist until IB passes them to ZC.YC.OC as a DXB and clears them. Broadcasting happens
 * only while _running is true. HB sets it after refreshing the store with JD and KD and flushing
 * pending keys, and JB clears it. RewardsDataCallback, registered in the constructor, refreshes
 * the store and, while running, passes an ES to ZC.YC.OC.
 */
using System;
using System.Linq;
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    [GDG(HDG.File, "/logs/cloudData.log", false, "")]
    public sealed class QSD : IAB, IDisposable
    {
        private const string ChangedKeysKey = "CloudDataReceiver.ChangedKeys";

        private readonly MSD _store;

        private bool _running;

        public QSD(Dalvitro.Unity.TTT.Runtime.MSD store)
        {
            this._store = store;
            this._store.GD += this.FetchCallback;
            ZC.YC.WC<XR>(this.RewardsDataCallback, null);
        }

        private static string ChangedKeys
        {
            get
            {
                if (PlayerPrefs.HasKey(ChangedKeysKey))
                {
                    return PlayerPrefs.GetString(ChangedKeysKey);
                }

                return null;
            }
            set
            {
                // When XJ.DB accepts the value, the key is deleted instead of stored; this is how
                // IB's null assignment clears it. Save runs in both cases.
                if (XJ.DB(value))
                {
                    PlayerPrefs.DeleteKey(ChangedKeysKey);
                }
                else
                {
                    PlayerPrefs.SetString(ChangedKeysKey, value);
                }

                PlayerPrefs.Save();
            }
        }

        public void HB()
        {
            this._store.JD();
            this._store.KD();
            this.IB();
            this._running = true;
        }

        public void IB()
        {
            var storedKeys = ChangedKeys;
            if (XJ.DB(storedKeys)) return;
            FL.MB(this).AB("Broadcasting Received Changes");
            var keys = storedKeys.Split('|');
            // The keys are cleared before OC is called, so keys reported afterwards start a new
            // set instead of joining this one.
            ChangedKeys = null;
            ZC.YC.OC(new DXB(keys));
        }

        public void Dispose()
        {
            ZC.YC.XC<XR>(this.RewardsDataCallback);
        }

        public void JB()
        {
            this._running = false;
        }

        private void FetchCallback(string[] keys)
        {
            var storedKeys = ChangedKeys;
            if (XJ.DB(storedKeys))
            {
                ChangedKeys = string.Join("|", keys);
                // While not running, keys only accumulate in PlayerPrefs until HB broadcasts them.
                if (this._running == false) return;
                this.IB();
                return;
            }

            var previousKeys =
                storedKeys.Split('|');
            // Union removes duplicates and keeps first-seen order. For example, stored "a|b" with
            // incoming b and c gives "a|b|c".
            var mergedKeys =
                Enumerable.ToArray(Enumerable.Union(previousKeys, keys));
            ChangedKeys = string.Join("|", mergedKeys);
            if (this._running == false) return;
            this.IB();
        }

        private void RewardsDataCallback(XR rewardsData)
        {
            ZC.YC.XC<XR>(this.RewardsDataCallback);
            this._store.JD();
            this._store.KD();
            if (this._running == false)
                return;
            ZC.YC.OC(new ES());
        }
    }
}
