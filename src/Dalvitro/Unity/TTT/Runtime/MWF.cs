using System;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Contains the logic for the LostConnectionWindow presenter.
    /// </summary>
    public sealed class MWF : VGC<RGF> {
        readonly bool lostConnection;
        readonly Action acknowledged;

        /// <summary>
        /// Instantiates a new instance of the <see cref="MWF"/> class.
        /// </summary>
        /// <param name="isLostConnection"><c>true</c> if the connection to the server has been lost; otherwise <c>false</c>.</param>
        /// <param name="callback">An <see cref="Action"/> to call after the user acknowledges the message.</param>
        public MWF(bool isLostConnection, Action callback) : base(onInitialize:false) {
            lostConnection = isLostConnection;
            acknowledged = callback;
        }
        #region IDialogModel implementation
        /// <summary>
        /// Runs the view's FQ step before deciding between showing the lost-connection message or
        /// calling back at once.
        /// </summary>
        public void CG() {
            ((ZDB)RD).FQ();

            // When there is no lost connection, the message box is skipped entirely and the
            // acknowledgement callback fires immediately.
            if(lostConnection) {
                RD.CP(acknowledged);
                return;
            }

            // Invoked without a null check, so a null callback throws here on the non-lost path.
            acknowledged.Invoke();
        }
        #endregion
    }
}
