/*
 * Holds three floats that cannot be set from outside; the constructor assigns its first argument
 * to FB and its third to DB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public struct URB
    {
        public float DB { get; private set; }

        public float EB { get; private set; }

        public float FB { get; private set; }

        public URB(float first, float second, float third)
        {
            this = default(URB);
            FB = first;
            EB = second;
            DB = third;
        }
    }
}
