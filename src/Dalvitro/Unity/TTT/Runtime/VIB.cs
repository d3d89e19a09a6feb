/*
 * Creates a CLD view and, once it loads, runs its compose page's ME, then HB(0.1f), WF and GMD.JB
 * as one chain. FB calls GMD.FB and must run before GB, which reads the main menu from _view.
 * WIB.OpenEvent stores a new instance in JCD.DB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VIB : WBB, IDisposable
    {
        private CJB _composePage;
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
            dVD.MainMenu = _view.JE();
            return dVD;
        }

        private void OnViewLoaded()
        {
            _composePage = _view.CM();
            MC.EB(_composePage.ME)
                .HB(0.1f)
                .GB(_composePage.WF)
                .GB(GMD.JB)
                .FB((Action)null);
        }
    }
}
