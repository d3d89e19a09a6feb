/*
 * Implements ZCB with fixed answers: EB is the zero vector, FB, HB and IB return 0, and GB returns
 * false for any position or other ZCB.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ADB : ZCB
    {
        public ADB()
        {
            
        }

        public Vector3 EB
        {
            get { return new Vector3(); }
        }

        public Single FB
        {
            get { return 0; }
        }

        public Boolean GB(Vector3 position)
        {
            return false;
        }

        public Single HB(Vector3 position)
        {
            return 0;
        }

        public Single IB(ZCB other)
        {
            return 0;
        }
    }
}
