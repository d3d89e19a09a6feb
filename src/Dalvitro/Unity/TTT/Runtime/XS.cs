/*
 * Wraps a CT store, built as DT by UB or as MHB by VB, and forwards typed reads and writes to it
 * unchanged. Callbacks are filed per key under the string _store.SB returns for that key. When a
 * UOB reaches OnKeysChanged, each id in its HC runs the callbacks filed under that id. Dispose
 * hands OnKeysChanged to BD.AD.XC and drops all callbacks, pairing with the constructor's call to
 * BD.AD.WC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XS : VS, IDisposable
    {

        private readonly CT _store;
        /// <summary>
        /// An id with no callbacks has no entry, because TB removes any list it empties.
        /// </summary>
        private readonly IDictionary<string, IList<Action>> _callbacks;
        private WNB _host;


        /// <summary>
        /// Private, so instances come only from UB or VB.
        /// </summary>
        private XS(CT store, WNB host)
        {
            HB = host;

            _store = store;
            _callbacks = new Dictionary<string, IList<Action>>();

            BD.AD.WC<UOB>(OnKeysChanged);
        }

        public static XS UB(
            YS source,
            MU storage,
            WNB host
            ) {
            // source.DB, storage.FB and storage.JB are passed along with AcceptKey and IgnoreKey,
            // which take no action on any key.
            var store = new DT(
                source.DB,
                AcceptKey,
                storage.FB,
                storage.JB,
                IgnoreKey,
                LHB.IHB.EHB.HB
            );
            return new XS(store, host);
        }

        [DIF]
        public static XS VB(
            YS source,
            MU storage,
            WNB host
            ) {
            // Same as UB but builds an MHB, using the synced hooks and an extra LHB.IHB.EHB.IB
            // argument.
            var store = new MHB(
                source.DB,
                AcceptSyncedKey,
                storage.FB,
                storage.JB,
                IgnoreSyncedKey,
                LHB.IHB.EHB.IB,
                LHB.IHB.EHB.HB
            );
            return new XS(store, host);
        }


        public WNB HB
        {
            get
            {
                return _host;
            }
            private set
            {
                _host = value;
            }
        }

        public void Dispose()
        {
            // Delegates made from the same method on the same instance compare equal, so this
            // matches the one created in the constructor.
            BD.AD.XC(new Action<UOB>(OnKeysChanged));
            _callbacks.Clear();
        }

        public bool IB(string key, bool fallback) { return _store.UB(key, fallback); }
        public float JB(string key, float fallback) { return _store.VB(key, fallback); }
        public int KB(string key, int fallback) { return _store.WB(key, fallback); }
        public IEnumerable<int> LB(string key) { return _store.XB(key); }
        public string MB(string key, string fallback) { return _store.YB(key, fallback); }

        public void NB(string key, bool value) { _store.ZB(key, value); }
        public void OB(string key, float value) { _store.AC(key, value); }
        public void PB(string key, int value) { _store.BC(key, value); }
        public void QB(string key, IEnumerable<int> value) { _store.CC(key, value); }
        public void RB(string key, string value) { _store.DC(key, value); }

        private void OnKeysChanged(UOB message)
        {
            var ids = message.HC;
            IList<Action> list;
            foreach (var i in ids)
            {
                // Ids without registered callbacks are skipped; matching callbacks run in the
                // order they were added.
                if (_callbacks.TryGetValue(i, out list))
                {
                    foreach (var callback in list)
                    {
                        callback();
                    }
                }
            }
        }

        public void SB(string key, Action callback, VC scope = null)
        {
            IList<Action> list;

            var id = _store.SB(key);
            if (_callbacks.ContainsKey(id))
            {
                list = _callbacks[id];
                // Returning here also skips the scope step below, so a repeated registration
                // queues no second removal.
                if (list.Contains(callback)) { return; }
            }
            else
            {
                list = new List<Action>();
                _callbacks.Add(id, list);
            }

            list.Add(callback);
            // With a scope, scope.BJ is handed an action that calls TB for this id and callback.
            if (scope != null) { scope.BJ(() => TB(id, callback)); }
        }

        public void TB(string key, Action callback)
        {
            var id = _store.SB(key);
            if (!_callbacks.ContainsKey(id)) { return; }
            var list = _callbacks[id];
            if (!list.Contains(callback)) { return; }
            list.Remove(callback);
            // Dropping the emptied list keeps only non-empty lists in _callbacks.
            if (list.Count == 0) { _callbacks.Remove(id); }
        }

        static bool AcceptKey(string key) { return true; }
        static void IgnoreKey(string key) { }
        static bool AcceptSyncedKey(string key) { return true; }
        static void IgnoreSyncedKey(string key) { }

    }
}
