/*
 * Abstract base for a player profile, with a name, flag, skin, prestige and card-award state, plus
 * constants; AB is a regex character class for one letter, digit or one of - ! ? @ *.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class GPB : IDisposable
    {
        public readonly String AB = "[A-Za-z0-9\\-!?@*]";
        /// <summary>
        /// HPB uses this as the maximum stored name length.
        /// </summary>
        public readonly Int32 BB = 10;
        public readonly Int32 CB = 2;

        public abstract void Dispose();

        public abstract void YB();

        public abstract UInt16 SB { get; set; }

        public abstract Boolean TB { get; }

        public abstract String UB { get; set; }

        public abstract Boolean VB { get; set; }

        public abstract UInt32 WB { get; set; }

        public abstract UInt16 XB { get; set; }
    }
}
