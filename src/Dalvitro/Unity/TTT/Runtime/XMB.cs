/*
 * Builds and animates a "quick tips" panel showing one YMB's text. The constructor creates the
 * panel with background, title and text children, sets KB, and hooks OnUpdate to BD.AD.JC. LB is
 * the staggered show coroutine, and NB is the close coroutine, which ends in Dispose. While KB is
 * true, OnUpdate starts NB once OI.AB().IB holds; OB and PB clear and set KB. The closing and
 * disposed flags stop the coroutines from acting after a close has begun or the panel is gone.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections;
    using UnityEngine;

    public sealed class XMB : IDisposable
    {
        private readonly QD background;
        private KI panel;
        private readonly QD text;
        private readonly QD title;
        private bool closing;
        private bool disposed;
        private bool enabled;

        public XMB(YMB tip)
        {
            // The panel is created at WNF.NB minus a WG-scaled 60. Its FM is then set to WNF.NB
            // plus a WG-scaled 200, and LB returns it to the minus-60 value before animating.
            KI root = this.panel = new KI
                ("QuickTips",
                 null,
                 new QG(0f,
                        WNF.NB - WG.BB(WG.BB(60f))),
                 null,
                 null,
                 0f);

            background = CreateBackground(root);
            title = CreateTitle(root);
            // tip.DB becomes the text, and tip.CB becomes the size that picks the font settings.
            text = CreateText(root, tip.DB, tip.CB);

            root.FM = WNF.NB + WG.BB(WG.BB(200f));

            RK.JB(root, LLD.HLD.EB);

            KB = true;

            BD.AD.JC += OnUpdate;
        }

        private static QD CreateBackground(QD parent)
        {
            Material material;
            Material created = new Material(XQ.BP.BB);
            created.mainTexture = XQ.WQ.SB;
            material = created;
            return YL.LR(material,
                         new YK((float) WNF.OB,
                                WG.BB(WG.BB(60f))),
                         null,
                         "Background",
                         QG.LB(Vector3.zero),
                         new QG(1.0f, 1.0f),
                         new YK(1.0f, 1.0f),
                         false,
                         1.0f,
                         parent,
                         0.8f,
                         YM.CD,
                         1.0f);
        }

        private static QD CreateText(QD parent, string text, int size)
        {
            XD font;
            float lineSpacing;
            int boxHeight;
            float fontSize;

            // Only sizes 28 and 23 have their own settings; any other size gets font AD, spacing
            // 1.0 and box height 28. For example, size 23 gives font CD, spacing 0.95, GN.KB of
            // 24.4, 26.5 and 30, and height 28.
            if (size == 28)
            {
                font = XQ.AO.DD;
                lineSpacing = 0.9f;
                fontSize = GN.KB<float>(19.8f, 21.8f, 25.3f);
                boxHeight = 26;
            }
            else if (size == 23)
            {
                font = XQ.AO.CD;
                lineSpacing = 0.95f;
                fontSize = GN.KB<float>(24.4f, 26.5f, 30f);
                boxHeight = 28;
            }
            else
            {
                font = XQ.AO.AD;
                lineSpacing = 1.0f;
                fontSize = GN.KB<float>(28f, 30.6f, 35f);
                boxHeight = 28;
            }

            return VD.LR
                ("Text",
                 text,
                 font,
                 null,
                 parent,
                 UG.CB(new UG(280f, boxHeight)),
                 2.0f,
                 null,
                 TextAnchor.MiddleLeft,
                 TextAlignment.Left,
                 fontSize,
                 lineSpacing,
                 null,
                 default(global::CCText.BoundingMode));
        }

        private static QD CreateTitle(QD parent)
        {
            return RND.LR
                ("Title",
                 "quick tips",
                 XQ.AO.WN.ED,
                 UG.CB(new UG(5.0f, -33f)),
                 parent,
                 2.0f,
                 1.0f,
                 YM.CD);
        }

        // <instance methods>
        public IEnumerator LB()
        {
            if (this.disposed)
            {
                yield break;
            }

            // Every part is reset before tweening, so a rerun through RB starts from the same
            // values and positions.
            ZJ.VB(this.background, 0f, false);
            ZJ.VB(this.text, 0f, false);
            ZJ.VB(this.title, 0f, false);
            this.background.AM = WG.BB(WG.BB(120f));
            this.title.ZL = -VG.BB(VG.BB(200f));
            this.panel.FM = WNF.NB - WG.BB(WG.BB(60f));
            ZJ.EB(this.background, 0.8f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.JB(this.background, null, global::iTween.EaseType.easeOutQuad, true, null, null, 0.3f, null, 0f, null, null, global::iTween.LoopType.none, null, null);
            // The 0.3 s and 0.2 s waits stagger the background, title and text. The closing checks
            // stop the show from starting later tweens after NB has begun taking the parts to 0.
            yield return new WaitForSeconds(0.3f);

            if (this.closing)
            {
                yield break;
            }

            ZJ.EB(this.title, 1.0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.JB(this.title, null, global::iTween.EaseType.easeOutQuad, true, null, null, 0.4f, VG.BB(VG.BB(5f)), null, null, null, global::iTween.LoopType.none, null, null);
            yield return new WaitForSeconds(0.2f);

            if (this.closing)
            {
                yield break;
            }

            ZJ.EB(this.text, 1.0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.4f, null, null);
        }

        private void OnUpdate()
        {
            if (!KB)
            {
                return;
            }

            if (!OI.AB().IB)
            {
                return;
            }

            // Detaching before starting NB means OnUpdate starts it only once.
            BD.AD.JC -= OnUpdate;

            AK.AB(NB());
        }

        public IEnumerator NB()
        {
            if (this.disposed || this.closing)
            {
                yield break;
            }

            // Detaching here also covers NB calls that do not come from OnUpdate.
            BD.AD.JC -= OnUpdate;
            closing = true;
            ZJ.XB(panel, true);
            ZJ.EB(this.text, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.15f, null, null);
            ZJ.EB(this.title, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.15f, null, null);
            ZJ.JB(this.title, null, global::iTween.EaseType.easeInQuad, null, null, null, 0.3f, -VG.BB(VG.BB(200f)), null, null, null, global::iTween.LoopType.none, null, null);
            ZJ.EB(this.background, 0f, null, global::iTween.EaseType.easeInQuad, null, true, global::iTween.LoopType.none, null, 0.4f, null, null);
            ZJ.JB(this.background, null, global::iTween.EaseType.easeInQuad, null, null, null, 0.4f, null, WNF.NB, null, null, global::iTween.LoopType.none, null, null);
            // This 0.5 s wait is longer than each timing value passed above, so Dispose comes
            // after them.
            yield return new WaitForSeconds(0.5f);

            Dispose();
        }

        public void OB()
        {
            KB = false;
        }

        public void Dispose()
        {
            // A second call returns here. This matters because NB still calls Dispose after its
            // wait even if Dispose ran in the meantime.
            if (disposed)
            {
                return;
            }

            disposed = true;

            BD.AD.JC -= OnUpdate;

            // QB and RB compare panel with null through SD.HR before using it.
            UJ.AB(panel); panel = null;
        }

        public void PB()
        {
            KB = true;
        }

        public void QB()
        {
            if (SD.HR(panel, null))
            {
                return;
            }

            ZJ.EB(this.panel, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.3f, null, null);
        }

        public void RB()
        {
            if (SD.HR(panel, null))
            {
                return;
            }

            // Replays the show through AK.AB; LB resets values first, so repeated calls start
            // alike.
            AK.AB(LB());
        }

        // <properties>
        public bool KB
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
    }
}
