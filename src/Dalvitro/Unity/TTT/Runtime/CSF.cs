/*
 * Holds the display data for one owned skin. It pairs an LHB with an HEB and decides which levels
 * can be used and which sizes and byte codes to show. A level can be used only up to the smaller
 * of the two LB values. AC records the chosen level, and KB reads it back later.
 */
using System;
using Lanrimex.Core;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CSF
    {
        private readonly LHB _ownedSkin;

        private readonly HEB _skin;

        private int _selectedLevel;

        [NotNull]
        public string SB { get; }

        [NotNull]
        public string TB { get; }

        [NotNull]
        public MG UB { get; }

        [NotNull]
        public MG VB { get; }

        public bool PB { get; }

        public int RB { get; }

        public float KB
        {
            // Example: owned LB 2 and skin LB 4 give a maximum of 2, so selected level 3 yields
            // 0.2 and level 2 yields 1. Until AC is called, the selected level is 0.
            get { return !WB(_selectedLevel) ? 0.2f : 1f; }
        }

        public byte QB { get; }

        public int? LB
        {
            get { return _ownedSkin.TB; }
        }

        public int MB
        {
            get { return _ownedSkin.TB ?? -1; }
        }

        public XTC NB
        {
            get { return XTC.MB(OB); }
        }

        public byte OB
        {
            get { return _ownedSkin.UB; }
        }

        public CSF(LHB i, HEB n, OFB o, int p)
        {
            _ownedSkin = i;
            _skin = n;
            SB = i.OB;
            TB = n.OB;
            RB = p;

            // PB and QB are set only for OFB.AB. Any other value leaves them false and 0 and also
            // gets the taller sizes below.
            if (o == OFB.AB)
            {
                PB = true;
                QB = ToIndex(i.VB);
            }

            VB = o == OFB.AB ? new MG(234f, 75f) : new MG(234f, 94f);
            UB = o == OFB.AB ? new MG(70f, 104f) : new MG(70f, 134f);
        }

        public bool WB(int i)
        {
            var maxLevel = Math.Min(_ownedSkin.LB, _skin.LB);
            return i <= maxLevel;
        }

        public byte? XB(int i)
        {
            return i == -1 ? (byte?) null : (byte) i;
        }

        public byte YB(int i)
        {
            return (byte) i;
        }

        /// <summary>
        /// ZB and ToIndex map between 1/2 and 3/5. ZB(ToIndex(5)) is 5, but 4 maps to 0 and back to
        /// 1.
        /// </summary>
        public byte ZB(byte i)
        {
            switch (i)
            {
                case 1:
                    return 3;
                case 2:
                    return 5;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// AC compares against the owned skin's LB, while BC compares against the skin's LB.
        /// </summary>
        public BSF AC(int i)
        {
            _selectedLevel = i;
            return i > _ownedSkin.LB ? BSF.AB : BSF.BB;
        }

        public BSF BC(int i)
        {
            return i > _skin.LB ? BSF.AB : BSF.BB;
        }

        private byte ToIndex(byte value)
        {
            switch (value)
            {
                case 3:
                    return 1;
                case 5:
                    return 2;
                case 4:
                default:
                    return 0;
            }
        }

        public enum BSF
        {
            AB,
            BB
        }
    }
}
