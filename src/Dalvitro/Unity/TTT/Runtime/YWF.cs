using System;

using Lanrimex.Core;

using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Describes a modal progress indicator.
    /// </summary>
    public sealed class YWF : EKF {
        readonly Action timeoutAction;
        readonly bool isCritical;

        PXF spinner;

        /// <summary>
        /// Instantiate an instance of the <see cref="YWF"/> class.
        /// </summary>
        /// <param name="title">A description for the operation the user is waiting for to complete.</param>
        /// <param name="timeoutError">The error text that appears if the waiting time exceeds the time limit.</param>
        /// <param name="timeout">The time in seconds before the display changes to present an error.</param>
        /// <param name="isCritical"><c>true</c> if the timout should push the user back to the main menu; in other cases <c>false</c> is expected</param>
        /// <param name="timeoutAction">An optional callback overrides what happens after the dialog is removed due to the time out.</param>
        public YWF(string title, string timeoutError, float? timeout = null, bool isCritical = false, Action timeoutAction = null)
                : base(title, timeoutError, timeout, isCritical) {
            this.isCritical = isCritical;
            this.timeoutAction = timeoutAction;
        }

        /// <summary>
        /// Executes the timeoutAction if the indicator is critical.
        /// </summary>
        public override void QB() {
            // Non-critical indicators do nothing here; only critical ones run the timeout action.
            if(!isCritical) {
                return;
            }

            RB();
        }

        protected override void RB() {
            // The timeout action is optional; NCG.AB receives it even when it is null.
            NCG.AB(timeoutAction);
        }

        /// <summary>
        /// Runs the spinner's EB and ZC.WC.HB before the hide-complete callback, which may be null.
        /// </summary>
        protected override void SB(Action hideComplete = null) {
            spinner.EB();
            ZC.WC.HB();
            NCG.AB(hideComplete);
        }

        protected override void TB() {
            base.TB();
            spinner.DB();
        }

        /// <summary>
        /// The spinner is disposed before the callback, so the callback must not use it.
        /// </summary>
        protected override void UB(Action callback) {
            spinner.Dispose();
            callback.Invoke();
        }
        protected override void VB(CHC parent) {
            DC(XQD.AB);

            EC(DB);

            BC(AB, BB);

            CC();

            // The spinner is centred horizontally and sits 90 scaled units above the parent's top
            // edge value (CN.CB).
            spinner = new PXF(JVF.FB(
                GB, 
                CQD.EI, 
                XQD.DB, 
                new IG(parent.CN.DB / 2f, parent.CN.CB - (float)OG.BB(OG.BB(90f))), 
                null, 
                default(Vector3), 
                2f, 
                1f, 
                "Spinner", 
                MM.EB));

        }
    }
}
