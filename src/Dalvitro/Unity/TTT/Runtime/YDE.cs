/*
 * Immutable pair of a Vector3 (AB) and a DateTime (BB), both fixed at construction.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YDE
    {
        public readonly Vector3 AB;
        public readonly DateTime BB;

        public YDE(Vector3 position, DateTime time)
        {
            AB = position;
            BB = time;
        }
    }
}
