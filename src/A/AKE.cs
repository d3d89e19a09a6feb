/*
 * Holds one identifier string, either generated here or read back with NLE.LB, and TB turns it
 * into bytes through NME for sending.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;
    using UnityEngine;

    public sealed class AKE : TY
    {
        private string id;

        public AKE()
        {
            // The pattern joins a new GUID, a random value cast to uint and the seconds since
            // startup, separated by bars.
            SetId(LJF.CB("{0}|{1}|{2}", new object[] { Guid.NewGuid().ToString(), (uint) UnityEngine.Random.Range(0f, 4.2949673E+09f), Time.realtimeSinceStartup }));
        }

        public AKE(NLE reader)
        {
            SetId(reader.LB());
        }

        public string get_VB()
        {
            return this.id;
        }

        private void SetId(string value)
        {
            this.id = value;
        }

        public byte[] TB()
        {
            return NME.MME.EB(NME.AB(get_VB()));
        }
    }
}
