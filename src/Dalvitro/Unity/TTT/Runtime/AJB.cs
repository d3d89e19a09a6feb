/*
 * Creates a CLD view and hands OnViewLoaded to it as a callback, which chains the page's ME and HF
 * steps, a pause and GMD.JB through MC.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AJB : WBB, IDisposable
    {

        private CLD _view;

        public void Dispose()
        {
        }

        public CLD FB()
        {
            GMD.FB();
            _view = new CLD();
            _view.ME(OnViewLoaded);
            return _view;
        }

        public DVD GB()
        {
            var dVD = new DVD();
            // _view is set only in FB, so calling GB before FB throws a NullReferenceException.
            dVD.MainMenu = _view.JE();
            return dVD;
        }

        /// <summary>
        /// Re-enabling BD.YC runs last, after GMD.JB and the 0.1 second pause.
        /// </summary>
        private void OnViewLoaded()
        {
            var page = _view.FM();
            MC.EB(page.ME)
                .GB(page.HF)
                .HB(0.1f)
                .GB(GMD.JB)
                .GB(BD.YC.IB)
                .FB((Action)null);
        }
    }
}
