/*
 * Builds a screen and, once it is shown, takes its bat and runs a fixed MC chain that ends in a
 * stunt chosen by the SZB value given to the constructor. GB then wraps the same screen's JE
 * result in a DVD, so FB must run before GB.
 */
using System;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HNC : WBB, IDisposable
    {
        #region ---------- FIELDS ----------
        #region SZB

        private readonly SZB stuntType;
        #endregion

        #region CLD

        private CLD screen;
        #endregion
        #endregion

        #region ---------- CONSTRUCTORS ----------

        public HNC(SZB stuntType)
        {
            this.stuntType = stuntType;
        }
        #endregion

        #region ---------- IDISPOSABLE ----------

        public void Dispose()
        {
        }
        #endregion

        #region ---------- PRIVATE METHODS ----------
        #region DEC

        /// <summary>
        /// Keeps the new screen in a field because OnScreenShown and GB both read it later.
        /// </summary>
        public CLD FB()
        {
            GMD.FB();

            screen = new CLD();

            screen.ME(OnScreenShown);

            return screen;
        }

        private void OnScreenShown()
        {
            ASC p_bat = screen.DM();

            var p_stunt = GetStunt(p_bat, stuntType);

            var p_b1 = new Action<Action>(p_bat.ME);

            var p_b2 = new Action<Action>(p_bat.EJ);

            var p_b3 = new Action(GMD.JB);

            // Steps are passed in this order: the bat's ME, its EJ, a 0.1 HB, GMD.JB, a 0.7 HB,
            // then the chosen stunt.
            MC
                .EB(p_b1)
                .GB(p_b2)
                .HB(0.1f)
                .GB(p_b3)
                .HB(0.7f)
                .GB(p_stunt)
                .FB(null);
        }
        #endregion
        #endregion

        #region ---------- STATIC METHODS ----------

        /// <summary>
        /// Any SZB other than CB or BB gets IJ. Each result is bound to the given bat.
        /// </summary>
        private static Action GetStunt(ASC bat, SZB stunt)
        {
            switch(stunt)
            {
                case SZB.CB:
                    return bat.JJ;

                case SZB.BB:
                    return bat.KJ;

                default:
                    return bat.IJ;
            }
        }
        #endregion
        #region ---------- IUIPIECEFACTORY ----------

        public DVD GB()
        {
            DVD p_piece = new DVD();

            p_piece.MainMenu = screen.JE();

            return p_piece;
        }
        #endregion
    }
}
