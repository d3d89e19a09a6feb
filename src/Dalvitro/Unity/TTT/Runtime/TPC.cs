/*
 * Groups four FQC sections and three base objects, all obtained from one root QD, and is created
 * through NB. State enters through VB, which hands entries 0 to 3 of state.BB to the upper,
 * mid-upper, mid-lower and lower sections in that order. VB also records whether a later WB should
 * switch the bases. TB, UB and WB forward one call to every section. Dispose passes each section
 * to UJ.AB but leaves the three base objects alone.
 */
using Dalvitro.Unity.TTT.DTO;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TPC : IDisposable
    {
        private readonly QD baseLit;
        private readonly QD baseUnlit;
        private readonly QD baseYellow;
        /// <summary>
        /// Copied from the DB flag of entry 3 in the last VB call and read only by WB; it stays
        /// false until VB runs, so an earlier WB changes no base.
        /// </summary>
        private bool showUnlitOnReset;
        private UnityEngine.Vector3 position;
        private FQC lower;
        private FQC midLower;
        private FQC midUpper;
        private FQC upper;

        /// <summary>
        /// Starts with LM on baseLit and KM on the other two bases, the same one-LM, two-KM pattern
        /// that VB later applies with baseYellow and WB with baseUnlit.
        /// </summary>
        private TPC(QD root, SM disabledMaterial, SM highlightMaterial)
        {
            baseLit = RK.HB(root, "BASE_LIT");
            baseUnlit = RK.HB(root, "BASE_UNLIT");
            baseYellow = RK.HB(root, "BASE_YELLOW");
            baseLit.LM(0f);
            baseUnlit.KM(0f);
            baseYellow.KM(0f);
            SetUpper(new FQC(root, "UPPER", disabledMaterial, highlightMaterial));
            SetMidUpper(new FQC(root, "MIDUPPER", disabledMaterial, highlightMaterial));
            SetMidLower(new FQC(root, "MIDLOWER", disabledMaterial, highlightMaterial));
            SetLower(new FQC(root, "LOWER", disabledMaterial, highlightMaterial));
            UnityEngine.Vector3 rootPosition = root.VL;
            // The two lambdas add 500 and then subtract 100, so a value of 2 becomes 502 and then
            // 402.
            UnityEngine.Vector3 shifted = LK.IB(rootPosition, x => x + 500f);
            SetPosition(LK.JB(shifted, x => x - 100f));
        }

        /// <summary>
        /// Runs the constructor and then sets the position again from root.VL with the same +500
        /// and -100 steps.
        /// </summary>
        public static TPC NB(QD root, SM disabledMaterial, SM highlightMaterial)
        {
            TPC result = new TPC(root, disabledMaterial, highlightMaterial);
            UnityEngine.Vector3 rootPosition = root.VL;
            UnityEngine.Vector3 shifted = LK.IB(rootPosition, x => x + 500f);
            result.SetPosition(LK.JB(shifted, x => x - 100f));
            return result;
        }

        public UnityEngine.Vector3 get_OB()
        {
            return position;
        }

        private void SetPosition(UnityEngine.Vector3 value)
        {
            position = value;
        }

        public FQC get_PB()
        {
            return lower;
        }

        private void SetLower(FQC value)
        {
            lower = value;
        }

        public FQC get_QB()
        {
            return midLower;
        }

        private void SetMidLower(FQC value)
        {
            midLower = value;
        }

        public FQC get_RB()
        {
            return midUpper;
        }

        private void SetMidUpper(FQC value)
        {
            midUpper = value;
        }

        public FQC get_SB()
        {
            return upper;
        }

        private void SetUpper(FQC value)
        {
            upper = value;
        }

        public void TB()
        {
            get_PB().GB();
            get_QB().GB();
            get_RB().GB();
            get_SB().GB();
        }

        /// <summary>
        /// Passes the sections to UJ.AB from lower to upper, the same order TB and UB use.
        /// </summary>
        public void Dispose()
        {
            UJ.AB(get_PB());
            UJ.AB(get_QB());
            UJ.AB(get_RB());
            UJ.AB(get_SB());
        }

        public void UB()
        {
            get_PB().HB();
            get_QB().HB();
            get_RB().HB();
            get_SB().HB();
        }

        /// <summary>
        /// state.BB must hold at least four entries; only entry 3, the one fed to the lower
        /// section, decides the base switch and the flag WB reads.
        /// </summary>
        public void VB(HOC.GOC state)
        {
            get_SB().JB(state.BB[0]);
            get_RB().JB(state.BB[1]);
            get_QB().JB(state.BB[2]);
            get_PB().JB(state.BB[3]);
            showUnlitOnReset = state.BB[3].DB;
            if (state.BB[3].EB)
            {
                baseLit.KM(0f);
                baseUnlit.KM(0f);
                baseYellow.LM(0f);
            }
        }

        public void WB()
        {
            get_SB().IB();
            get_RB().IB();
            get_QB().IB();
            get_PB().IB();
            // Uses the flag kept by the most recent VB call.
            if (showUnlitOnReset)
            {
                baseLit.KM(0f);
                baseYellow.KM(0f);
                baseUnlit.LM(0f);
            }
        }
    }
}
