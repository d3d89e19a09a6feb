using System;

using Lanrimex.Core;

using UnityEngine;

using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Contains the logic for the TrophiesWonDialog presenter.
    /// </summary>
    public sealed class OWF : VGC<QWF> {
        readonly FBB transition;
        readonly Action hidden;

        /// <summary>
        /// Instantiates a new instance of the <see cref="OWF"/> class.
        /// </summary>
        /// <param name="transition">An <see cref="FBB"/> that will trigger the presentation of the dialog when concluded.</param>
        /// <param name="callback">An <see cref="Action"/> to call after the dialog has been hidden.</param>
        public OWF(FBB transition, Action callback) : base(onInitialize: false) {
            this.transition = transition;
            hidden = callback;
        }
        #region IDialogModel implementation
        public void CG() {
            ((ZDB)RD).FQ();
            // Hides the view, then runs OnHidden once hiding finishes.
            KC.EB(RD.CP)
                .GB(OnHidden)
                .FB(null);
        }
        public void YJ() {
            ((ZDB)RD).FQ();
            // Presentation waits for the transition to finish, then calls GQ on the view.
            transition.WB(((ZDB)RD).GQ);
        }
        #endregion
        #region Privates
        /// <summary>
        /// The callback runs before AE and GQ, so it still sees the dialog in its pre-disposal
        /// state.
        /// </summary>
        void OnHidden() {
            hidden.Invoke();
            AE();
            ((ZDB)RD).GQ();
        }
        #endregion
    }
}
