/*
 * Builds and animates a match introduction panel. It shows the first player's name, a "vs" label,
 * the second player's name, and a right-aligned line describing the match format. The constructor
 * measures both names and picks fonts so that they fit the available width. It then lays the
 * elements out left to right, each one placed from the position and width of the one before it. JB
 * is a coroutine that brings the elements in one after another. IB starts the exit tweens on the
 * background and hands Dispose over as a callback. The _appeared and _disposed flags keep the
 * calls in order and stop any work from being repeated.
 */
using System.Collections;
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PLB : System.IDisposable
    {
        private readonly KI _background;

        private readonly SM _indication;

        /// <summary>
        /// Set by IB. JB checks it after each of its waits, so once the exit has started, no
        /// further elements are brought in.
        /// </summary>
        private bool _appeared;

        /// <summary>
        /// Makes Dispose run only once. It also turns IB and JB into no-ops afterwards.
        /// </summary>
        private bool _disposed;

        private RND _description;

        private RND _player1;

        private RND _player2;

        private YL _vs;

        public PLB(PFD first, PFD second, int winsToTakeMatch, int setsCount)
        {
            _background = new KI("MatchIntroduction", null, null, null, null, 0f);
            _indication = new TM(XQ.BP.BB, XQ.WQ.FP.JD, null).RB();

            string name1Input = first.QB;
            // The second name keeps its spaces only when it ends with a period; otherwise every
            // space is removed before it is measured and shown.
            string name2Input = second.PB.EndsWith(".") ? second.PB : second.PB.Replace(" ", "");

            VG bl = VG.BB(115f);
            VG mbl = VG.BB(40f);
            VYB font = XQ.AO.WN.MD;
            VYB mfont = XQ.AO.WN.MD;
            int statusSize = font.MC.WB(name1Input);
            int statusFactionSize = mfont.MC.WB(name2Input);

            // The width left for both names once the bl term and two mbl margins are taken away.
            float full_width = WNF.OB - (float)VG.BB(bl) - 2f * (float)VG.BB(mbl);

            // The test is strictly less-than, so a pair of names that exactly fills full_width
            // counts as too wide.
            if (statusSize + statusFactionSize < full_width)
            {
                CreateUI(name1Input, name2Input, winsToTakeMatch, setsCount, font, mfont);
            }
            else
            {
                // The second name falls back to the ID font first. For example, if the widths were
                // 300 and 400 against a full_width of 600, the sum of 700 fails. The second name
                // is then re-measured, and only if it still doesn't fit does the first name switch
                // font too.
                mfont = XQ.AO.WN.ID;
                statusFactionSize = mfont.MC.WB(name2Input);
                if (statusSize + statusFactionSize < full_width)
                {
                    CreateUI(name1Input, name2Input, winsToTakeMatch, setsCount, font, mfont);
                }
                else
                {
                    font = XQ.AO.WN.ID;
                    CreateUI(name1Input, name2Input, winsToTakeMatch, setsCount, font, mfont);
                }
            }


            ((SD)_background).FM = (float)OG.BB(OG.BB(70f));
        }

        /// <summary>
        /// Runs once. It is skipped after disposal or a previous call, which makes a later call
        /// from RLB harmless.
        /// </summary>
        public void IB()
        {
            if (this._disposed || this._appeared)
            {
                return;
            }

            this._appeared = true;
            ZJ.XB((QD)_background, true);
            ZJ.EB((QD)_background, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            // Dispose is passed in as the callback, so the panel's resources are released through
            // this tween call rather than by the caller.
            JI.QB((TD)_background, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)WG.BB(WG.BB(200f)), null, iTween.LoopType.none, Dispose, null);
        }

        /// <summary>
        /// Each element is first offset in EM by the 50 unit, and ZJ.FB is then given the same
        /// amount. The elements are started 0.1 s apart, in the order player 1, vs, player 2,
        /// description.
        /// </summary>
        public IEnumerator JB()
        {
            if (_disposed)
            {
                yield break;
            }

            ((SD)_player1).EM -= (float)VG.BB(VG.BB(50f));
            ((SD)_player2).EM -= (float)VG.BB(VG.BB(50f));
            ((SD)_vs).EM -= (float)VG.BB(VG.BB(50f));
            ((SD)_description).EM -= (float)VG.BB(VG.BB(50f));
            ZJ.EB((QD)_player1, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.FB((QD)_player1, null, iTween.EaseType.linear, true, null, null, 0.4f, (float)VG.BB(VG.BB(50f)), null, null, iTween.LoopType.none, null);

            yield return new WaitForSeconds(0.1f);

            // IB may have run during the wait; stopping here leaves the remaining elements
            // untouched.
            if (_appeared)
            {
                yield break;
            }

            ZJ.EB((QD)this._vs, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.FB((QD)this._vs, null, iTween.EaseType.linear, true, null, null, 0.3f, (float)VG.BB(VG.BB(50f)), null, null, iTween.LoopType.none, null);

            yield return new WaitForSeconds(0.1f);

            if (_appeared)
            {
                yield break;
            }

            ZJ.EB((QD)this._player2, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.FB((QD)this._player2, null, iTween.EaseType.linear, true, null, null, 0.3f, (float)VG.BB(VG.BB(50f)), null, null, iTween.LoopType.none, null);

            yield return new WaitForSeconds(0.1f);

            if (_appeared)
            {
                yield break;
            }

            ZJ.EB((QD)this._description, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.FB((QD)this._description, null, iTween.EaseType.linear, true, null, null, 0.3f, (float)VG.BB(VG.BB(50f)), null, null, iTween.LoopType.none, null);
        }

        /// <summary>
        /// Releases the background and the pooled indication object. These are the two objects the
        /// constructor created.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            UJ.AB(_background);
            PM.AB<SM>((WD<SM>)_indication);
        }

        /// <summary>
        /// Layout order matters: each element's position is read from the one created before it.
        /// The background width is only known after player 2 exists.
        /// </summary>
        private void CreateUI(string firstName, string secondName, int score, int gamesCount, VYB font, VYB mfont)
        {
            _player1 = CreateText("P1Name", firstName, font, new QG(0f, (float)WG.BB(WG.BB(10f))), YM.Left);
            // The vs label starts 14 units after the right edge of player 1's name; player 2 then
            // starts 10 units after vs.
            _vs = CreateVsLabel(new QG(((SD)_player1).EM + _player1.UM.DB + (float)VG.BB(VG.BB(14f)), (float)WG.BB(WG.BB(14f))), YM.Left);
            _player2 = CreateText("P2Name", secondName, mfont, new QG(((SD)_vs).EM + _vs.UM.DB + (float)VG.BB(VG.BB(10f)), (float)WG.BB(WG.BB(10f))), YM.Left);
            this._description = this.CreateTextDescription(score, gamesCount, YM.Right);

            _background.UM = new YK(((SD)_player2).EM + _player2.UM.DB, 0f);

            JI.DB((TD)this._background, null, iTween.EaseType.linear, null, null);
        }

        private RND CreateTextDescription(int score, int gamesCount, YM alignment)
        {
            float y = GK.FB(((SD)this._player2).FM + this._player2.UM.CB - (float)WG.BB(WG.BB(2f)), (float)WG.BB(WG.BB(98f)));

            string desc;

            // Any count other than 1, including 0 or negative, takes the best-of wording.
            if (gamesCount != 1)
            {
                desc = this.GetMatchConditionBestOf(gamesCount);
            }
            else
            {
                desc = "single set";
            }

            // The {0} placeholder takes the win target and {1} takes the set wording.
            string format = JK.BB("first to {0}, {1}", new object[] { score, desc });

            VYB textMaterial = XQ.AO.WN.CD;

            // Placed 2 units inside player 2's right edge and right-aligned, so the description
            // ends under the end of the second name.
            QG position = new QG(((SD)_player2).EM + _player2.UM.DB - (float)VG.BB(VG.BB(2f)), y);

            return RND.LR("description", format, textMaterial, position, _background, 1f, 0f, alignment);
        }

        private RND CreateText(string name, string text, VYB font, QG position, YM alignment)
        {
            return RND.LR(name, text, font, position, this._background, 1f, 0f, alignment);
        }

        private YL CreateVsLabel(QG position, YM alignment)
        {
            return YL.LR(_indication.VB, JR.FB, null, "vs", position, null, 1f, _background, 0f, alignment, 1f);
        }

        private string GetMatchConditionBestOf(int gamesCount)
        {
            return JK.BB("best of {0}", new object[] { gamesCount });
        }
    }
}
