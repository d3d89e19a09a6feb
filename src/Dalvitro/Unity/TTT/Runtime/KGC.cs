/*
 * A GGC variant with no timer: its NB override only passes the inherited RB method to CB.SB.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{   
    public sealed class KGC : GGC
    {
        public KGC(MGC target, QG first, QG second, Func<SEC, bool> filter) : base(target, first, second, filter) {} 

        protected override void NB()
        {
            CB.SB(RB);
        }
    }
}
