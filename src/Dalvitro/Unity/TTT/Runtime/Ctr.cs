/*
 * Defines small state holders and behaviour bases used by the match runtime. AJE and KJE are plain
 * mutable records of flags and a ushort. BJE shares one AJE with its subclasses: it sets and
 * clears that AJE's flag, and only while the flag is set does it pass the stored number to its
 * YJE. GJE creates a CFD, binds nine of its events to its own methods, and routes its two
 * overridden input calls into that CFD. JJE converts between joined state and prompt strings and
 * byte ids 1 to 8, using 0 for anything it does not recognise.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Mutable pair of a flag (CB) and a ushort (DB). BJE reads and writes one instance by
    /// reference, so every holder of that same reference sees the changes.
    /// </summary>
    public sealed class AJE
    {
        private bool flag;

        private ushort number;

        public AJE()
        {
        }

        public bool CB
        {
            get
            {
                return flag;
            }
            set
            {
                flag = value;
            }
        }

        public ushort DB
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
            }
        }
    }

    public abstract class BJE
    {
        /// <summary>
        /// Holds the instance passed in, not a copy; JB, KB and LB all act on this shared object.
        /// </summary>
        protected readonly AJE AB;

        protected readonly YJE BB;

        protected BJE(
            YJE match,
            AJE state
        )
        {
            BB = match;
            AB = state;
        }

        /// <summary>
        /// Public entry points that run the protected hooks CB and DB, which are empty here and
        /// only do something in subclasses that override them.
        /// </summary>
        public void HB() => CB();

        public void IB() => DB();

        /// <summary>
        /// Sets the shared flag; calling it while the flag is already set changes nothing.
        /// </summary>
        protected void JB()
        {
            if (AB.CB)
                return;
            AB.CB = true;
        }

        protected void KB()
        {
            AB.CB = false;
        }

        protected virtual void CB()
        {
        }

        protected virtual void DB()
        {
        }

        public virtual void EB(GME ballBehaviour)
        {
        }

        public virtual void FB()
        {
        }

        public virtual void GB()
        {
        }

        /// <summary>
        /// Passes the stored number to BB.MB only while the flag is set, so it does nothing before
        /// JB has run or after KB has cleared the flag.
        /// </summary>
        public void LB()
        {
            if (!AB.CB)
                return;
            BB.MB(AB.DB);
        }
    }

    public sealed class GJE : NIE
    {
        private readonly CFD inputMachine;

        public GJE(
            UCD terminal,
            GHB vpr,
            byte playerNo,
            ushort eventGenerationShift,
            CLC vprAssets,
            bool keyboardInputEnabled = true
        ) : base(terminal, vpr, playerNo, eventGenerationShift, vprAssets,
            keyboardInputEnabled)
        {
            // Each of the nine CFD events is bound once, here, to a method of this object, and
            // stays bound for as long as the machine lives.
            this.inputMachine = new CFD();
            this.inputMachine.HE += new DFD(this.RD);
            this.inputMachine.IE += new DFD(ForwardToSession);
            this.inputMachine.KD += new DFD(SD);
            this.inputMachine.JE += new DFD(TD);
            this.inputMachine.RD += new DFD(UD);
            this.inputMachine.KE += new DFD(VD);
            this.inputMachine.LE += new DFD(YD);
            this.inputMachine.ME += new DFD(ReplaceSessionParts);
            this.inputMachine.OE += new DFD(ZD);
        }

        private void ForwardToSession() => this.SB.UB();

        private void ReplaceSessionParts()
        {
            // TB is called on SB before its OB and NB are replaced with new QZC and FED instances.
            this.SB.TB();
            this.SB.OB = new QZC();
            this.SB.NB = new FED();
        }

        /// <summary>
        /// Both overrides hand their input straight to the CFD instead of handling it in this
        /// class.
        /// </summary>
        protected override void BE(XYB direction) => this.inputMachine.PE(direction);

        protected override void CE() => this.inputMachine.TE();
    }

    /// <summary>
    /// Every member is empty, so when WIE holds an IJE, its calls to FB and Dispose have no effect.
    /// </summary>
    public sealed class IJE : HJQ, IDisposable
    {
        public IJE()
        {
        }

        public void Dispose()
        {
        }

        public void FB()
        {
        }
    }

    public static class JJE
    {
        public static byte AB;

        public static byte BB;

        public static byte CB;

        public static byte DB;

        public static byte EB;

        public static byte FB;

        public static byte GB;

        public static byte HB;

        public static byte IB;

        /// <summary>
        /// Joins state and prompt with an underscore and matches the result. For example,
        /// ('Serving', 'TheBallIsHit') becomes 'Serving_TheBallIsHit' and returns 7; any other
        /// combination, including one that differs only in case or spacing, returns 0.
        /// </summary>
        public static byte JB(string state, string prompt)
        {
            switch (state + "_" + prompt)
            {
                case "Rallying_YouAreWaitingToHitTheBall":
                    return 1;
                case "Rallying_ThePointIsOver":
                    return 2;
                case "Receiving_YouAreWaitingToHitTheBall":
                    return 3;
                case "Receiving_ThePointIsOver":
                    return 4;
                case "Serving_YouHaveBeenToldToServe":
                    return 5;
                case "Serving_TheBallIsTossed":
                    return 6;
                case "Serving_TheBallIsHit":
                    return 7;
                case "Serving_ThePointIsOver":
                    return 8;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reverses JB for ids 1 to 8 by returning the same joined strings. Id 0 gives a fixed
        /// unknown label, and ids 9 to 255 give 'Unknown_' plus the number, so 12 becomes
        /// 'Unknown_12'.
        /// </summary>
        public static string KB(byte promptID)
        {
            byte num = promptID;
            switch (num)
            {
                case 0:
                    return "Unknown (default)";
                case 1:
                    return "Rallying_YouAreWaitingToHitTheBall";
                case 2:
                    return "Rallying_ThePointIsOver";
                case 3:
                    return "Receiving_YouAreWaitingToHitTheBall";
                case 4:
                    return "Receiving_ThePointIsOver";
                case 5:
                    return "Serving_YouHaveBeenToldToServe";
                case 6:
                    return "Serving_TheBallIsTossed";
                case 7:
                    return "Serving_TheBallIsHit";
                case 8:
                    return "Serving_ThePointIsOver";
                default:
                    return "Unknown_" + promptID;
            }
        }
    }

    /// <summary>
    /// Mutable record of two flags and a ushort, with no logic of its own.
    /// </summary>
    public sealed class KJE
    {
        private bool firstFlag;

        private ushort number;

        private bool secondFlag;

        public KJE()
        {
        }

        public bool DB
        {
            get
            {
                return firstFlag;
            }
            set
            {
                firstFlag = value;
            }
        }

        public ushort EB
        {
            get
            {
                return number;
            }
            set
            {
                number = value;
            }
        }

        public bool FB
        {
            get
            {
                return secondFlag;
            }
            set
            {
                secondFlag = value;
            }
        }
    }
}
