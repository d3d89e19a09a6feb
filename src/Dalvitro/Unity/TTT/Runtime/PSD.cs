/*
 * Adapts an MSD store to the WAB key-value methods, for strings only. FB and JB send the key
 * CareerStatus to HD and LD, and any other key to ID and MD. The bool, float and int getters
 * return false, 0 and 0, their setters do nothing, and BB calls JD then KD on the store.
 */
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PSD : WAB
    {
        private readonly MSD _store;

        public PSD(Dalvitro.Unity.TTT.Runtime.MSD store)
        {
            this._store = store;
        }

        public bool CB(string key)
        {
            return false;
        }

        public float DB(string key)
        {
            return 0.0f;
        }

        public int EB(string key)
        {
            return 0;
        }

        public string FB(string key)
        {
            if (key == "CareerStatus") return this._store.HD();
            return this._store.ID(key);
        }

        public void GB(string key, bool value)
        {
        }

        public void HB(string key, float value)
        {
        }

        public void IB(string key, int value)
        {
        }

        public void JB(string key, string value)
        {
            if (key == "CareerStatus")
            {
                this._store.LD(value);
                return;
            }

            this._store.MD(key, value);
        }

        public void BB()
        {
            this._store.JD();
            this._store.KD();
        }
    }
}
