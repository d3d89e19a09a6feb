/*
 * Implements VS and IDisposable with no backing store. Writes and registrations do nothing, and
 * reads ignore their defaults, returning false, zero, null or an empty sequence. DC reports every
 * key as present, and CC returns the key unchanged.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FT : VS, IDisposable
    {
        public FT(WNB assetBundleRequests = null)
        {
            // When no request object is passed, a new XNB is used, so HB is never null after
            // construction.
            HB = assetBundleRequests ?? new XNB();
        }

        public WNB HB { get; private set; }

        public void BC(string key) { }
        public string CC(string key) { return key; }
        public bool DC(string key) { return true; }
        public bool IB(string key, bool defaultValue) { return false; }
        public float JB(string key, float defaultValue) { return 0; }
        public int KB(string key, int defaultValue) { return 0; }

        public IEnumerable<int> LB(string key)
        {
            yield break;
        }

        public string MB(string key, string defaultValue)
        {
            return null;
        }

        public void NB(string key, bool value) { }
        public void OB(string key, float value) { }
        public void PB(string key, int value) { }
        public void QB(string key, IEnumerable<int> values) { }
        public void RB(string key, string value) { }

        public void Dispose()
        {
        }

        public void SB(string name, Action callback, VC options = null)
        {
        }

        public void TB(string name, Action callback)
        {
        }
    }
}
