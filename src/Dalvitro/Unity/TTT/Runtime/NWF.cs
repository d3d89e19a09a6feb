using System;

using Lanrimex.Core;

using UnityEngine;

using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// The concrete implementation of a lost connection dialog UI view.
    /// </summary>
    public sealed class NWF : KVE<MWF>, LGB, RGF, ZDB, QCB, IDisposable {
        readonly OFB mode;
        readonly IWF translations;

        MKF messageBox;
        BPD.APD fade;

        /// <summary>
        /// Instantiates an instance of the <see cref="NWF"/> class.
        /// </summary>
        /// <param name="model">A lost connection dialog model.</param>
        /// <param name="mode">Determines what lay-out is used to present the dialog to the user.</param>
        /// <param name="t">Determines a collection of translations to present to the user.</param>
        public NWF(MWF model, OFB mode, IWF t) : base(model) {
            this.mode = mode;
            translations = t;
            model.RD = this;
            MDB();
            // Sets QO before NS builds the message box, which is layered at QO + 1 so it draws one
            // step above the fade created at QO.
            QO = 90f;
        }
        #region ILostConnectionDialog implementation
        /// <summary>
        /// Hides the message box, fades the mask back out over 0.4 seconds and starts the previous
        /// mask's WB at once.
        /// </summary>
        public void CP(Action callback) {
            messageBox.HBB(callback);
            fade.CB(0f, 0.4f);
            TR.MB.FD().WB(0f);
        }
        #endregion
        /// <summary>
        /// The fade mask is created before the message box is shown so the box appears over a mask
        /// fading from 0 towards 0.93.
        /// </summary>
        protected override void MS(Action callback) {
            fade = BPD.BB(0f, 0.4f, 0.93f, QO, default(Action), default(Action));
            messageBox.JBB(callback);
            TR.MB.PB().WB(0f);
        }
        /// <summary>
        /// Disposes both the fade and the message box; fade is null if MS never ran, so IJ.AB
        /// receives whatever value it holds.
        /// </summary>
        protected override void FR() {
            IJ.AB(fade);
            IJ.AB(messageBox);
        }
        protected override void NS() {
            string lose;
            int size;

            // Defaults to the general lost-connection text at size 14; the in-game variant swaps
            // both the text and the size.
            string win = translations.AB.IB;
            size = 14;

            // Modify dialog if it indicates a connection lost during an ongoing game.
            if(mode == OFB.LostGameConnection) {
                win = translations.BB.IB;
                size = 13;
            }

            lose = translations.DB.IB;

            messageBox = MKF.XR(
                16,
                size,
                new GKF(lose, win, YE.CG, NG.BB(NG.BB(530f)), false, XQD.AB, null),
                null,
                null,
                null,
                QO + 1f,
                "LostConnection");
        }
    }
}
