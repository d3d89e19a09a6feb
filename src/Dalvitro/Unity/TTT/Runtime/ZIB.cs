/*
 * Creates a CLD view and opens one league page chosen by the SZB passed in: CB selects GJ, BB
 * selects HJ and any other value selects FJ. After the view loads, it runs the chosen page's ME,
 * WF and GMD.JB as one chain, from within the callback it passes to the league page's ME. FB calls
 * GMD.FB and must run before GB, which reads the main menu from _view.
 */
using System;
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZIB : WBB, IDisposable
    {
        private readonly SZB _type;
        private CLD _view;

        public ZIB(SZB a)
        {
            _type = a;
        }

        private static LNC SelectPage(ASC a, SZB b)
        {
            SZB sZB = b;
            switch (sZB)
            {
                case SZB.CB:
                    return a.GJ();
                case SZB.BB:
                    return a.HJ();
                default:
                    return a.FJ();
            }
        }

        public SZB KB
        {
            get { return _type; }
        }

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
            ASC leaguePage = _view.DM();
            leaguePage.ME(delegate
            {
                // The page is picked only inside this callback, so _type is read at that point
                // rather than when the view loads.
                LNC page = SelectPage(leaguePage, _type);
                MC.EB(page.ME)
                    .GB(page.WF)
                    .GB(GMD.JB)
                    .FB((Action)null);
            });
        }
    }
}
