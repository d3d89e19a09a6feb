/*
 * Runs a panel-backed dialogue that slides vertically on and off screen and hosts one content
 * object that can be swapped. The constructor builds the panel, parks the object off-screen and
 * lays the first content onto the panel at fixed title and corner positions. UZ or VZ places the
 * panel at one of two off-screen heights and tweens it to the shown height. Only when that tween
 * finishes does OnShown start the content and register Tick, so content ticks only between a
 * finished show and the next hide. SZ and TZ tween the panel away, and OnHidden unregisters Tick
 * before passing the callback to the content.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using JetBrains.Annotations;
using Lanrimex.Core.Extensions;
using UnityEngine;

namespace A
{
    public sealed class JSE : KI
    {
        private readonly QG _cornerPosition;
        private readonly QG _titlePosition;
        private readonly EZB _panel;
        private readonly int _panelWidth;
        private readonly QG _shownPosition;
        private readonly float _depth;
        private readonly KV _ticker;
        private CSE _content;
        private bool _isShown;

        /// <summary>
        /// Unless i is given, the shown position centres the panel: with WNF.OB at 800 and a panel
        /// 400 wide, x is 800/2 - 400/2 = 200.
        /// </summary>
        private JSE(string a, YK? b, QD c, WJ d, float e, int f, int g, CSE h, QG? i = null) : base(a, b, i, c, d, e)
        {
            _ticker = OD.DB<KV>();

            _panel = FDF.BB(this, f, g, null, 0f, "Black Panel");
            VL = QG.LB(new QG(-WNF.OB, -WNF.NB));
            _shownPosition = i ?? new QG(WNF.OB / 2f - _panel.UM.DB / 2f, WNF.NB / 2f - _panel.UM.CB / 2f);
            _depth = e;

            _content = h;
            _panelWidth = f;
            _titlePosition = new QG(_panel.UM.DB / 2f, -(float)WG.BB(WG.BB(50f)));
            _cornerPosition = new QG(_panel.UM.DB - (float)VG.BB(VG.BB(50f)), -(float)WG.BB(WG.BB(21f)));
            h.AC(_panel, f, _titlePosition, _cornerPosition);
        }

        public static JSE LR(int a, int b, CSE c, QG? d = null, QD e = null, WJ f = null, float g = 0f, string h = "Dialogue") =>
            new JSE(h, null, e, f, g, a, b, c, d);

        /// <summary>
        /// RQ and TQ forward to SZ and UZ with the same callback.
        /// </summary>
        public void RQ(Action a = null)
        {
            SZ(a);
        }

        [PublicAPI]
        public void SZ(Action a = null)
        {
            JI.QB(this, null, iTween.EaseType.linear, null, null, 0.4f, null,
                WNF.NB + (float)WG.BB(WG.BB(150f)), null, iTween.LoopType.none, () => OnHidden(a), null);
        }

        [PublicAPI]
        public void TZ(Action a = null)
        {
            JI.QB(this, null, iTween.EaseType.linear, null, null, 0.4f, null,
                -WNF.NB, null, iTween.LoopType.none, () => OnHidden(a), null);
        }

        public void TQ(Action a = null)
        {
            UZ(a);
        }

        [PublicAPI]
        public void UZ(Action a = null)
        {
            VL = QG.LB(new QG(_shownPosition.BB, -WNF.NB));
            VM = _depth;
            JI.QB(this, null, iTween.EaseType.linear, null, null, 0.4f, null,
                _shownPosition.CB, null, iTween.LoopType.none, () => OnShown(a), null);
        }

        [PublicAPI]
        public void VZ()
        {
            VL = QG.LB(new QG(_shownPosition.BB, WNF.NB));
            VM = _depth;
            JI.QB(this, null, iTween.EaseType.linear, null, null, 0.4f, null,
                _shownPosition.CB, null, iTween.LoopType.none, OnShownFromTop, null);
        }

        /// <summary>
        /// OnShown and OnHidden must alternate: OnShown registers Tick, OnHidden removes it, and
        /// _isShown records which of the two ran last.
        /// </summary>
        private void OnShown(Action onDone = null)
        {
            _content.YB();
            _isShown = true;
            _ticker.DB(Tick);
            onDone.InvokeIfNotNull();
        }

        [PublicAPI]
        public void LV(CSE a, Action b = null)
        {
            // The swap waits for the current content's ZB callback, and the old content is
            // disposed before the new one is laid out. b runs only while the panel is hidden, so
            // the caller can slide it in afterwards; on a shown panel the new content is simply
            // started. A null a leaves the panel empty and skips b.
            _content.ZB(() =>
            {
                _content.Dispose();
                _content = null;
                _content = a;

                if (_content == null)
                    return;

                _content.AC(_panel, _panelWidth, _titlePosition, _cornerPosition);

                if (_isShown)
                {
                    _content.YB();
                }
                else
                {
                    b.InvokeIfNotNull();
                }
            });
        }

        private void Tick()
        {
            _content?.RB();
        }

        private void OnHidden(Action onDone)
        {
            _ticker.CB(Tick);
            _content.XB(onDone);
            _isShown = false;
        }

        /// <summary>
        /// Teardown disposes whatever content is attached, which may be none after LV was given
        /// null.
        /// </summary>
        protected override void RM()
        {
            base.RM();
            _content.DisposeIfNotNull();
            _ticker.BB(Tick);
        }

        private void OnShownFromTop()
        {
            OnShown();
        }
    }
}
