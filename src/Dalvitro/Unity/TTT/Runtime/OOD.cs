/*
 * Drives one on-screen ticker banner with a back stack of earlier texts. IB must run first: it
 * builds the shared display objects and the history stack that DB, KB and JB read. KB saves the
 * current text and position before it shows new text. JB restores the last saved entry, or hides
 * the banner once the stack is empty. DB replaces the text and drops all saved entries. GB hides
 * the banner and forgets it, HB only forgets it, and FB disposes the shared objects.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Collections.Generic;
    using UnityEngine;

    public static class OOD
    {
        /// <summary>
        /// Null means no banner is showing, so the next DB or KB builds a new one, which plays the
        /// show animation.
        /// </summary>
        private static OOD.TickerBanner banner;
        private static Stack<OOD.TickerEntry> history;

        public static void CB()
        {
            DB(null);
        }

        public static void DB(string text = null)
        {
            if (banner == null)
            {
                banner = new TickerBanner(text);
            }
            else
            {
                banner.ChangeText(text);
            }
            // Any text that KB saved earlier is discarded, so a later JB hides the banner instead
            // of going back.
            history.Clear();
        }

        /// <summary>
        /// The formatted text is used only when SXB.XB.SB is true and at least one format is given.
        /// It is built from QJ.DB of the formats and SXB.XB.UB. Otherwise the plain text is shown.
        /// </summary>
        public static void EB(string text, params string[] formats)
        {
            if (SXB.XB.SB && (formats.Length > 0))
            {
                string formatted = XJ.BB(QJ.DB<string>(formats), new object[] { SXB.XB.UB });
                DB(formatted);
            }
            else
            {
                DB(text);
            }
        }

        public static void FB()
        {
            OOD.TickerBanner.DisposeAll();
        }

        public static void GB()
        {
            if (banner != null)
            {
                banner.Hide();
                banner = null;
            }
        }

        /// <summary>
        /// The banner is forgotten without being hidden, and the history is kept. The next DB or KB
        /// therefore calls Show again on the same shared objects.
        /// </summary>
        public static void HB()
        {
            banner = null;
        }

        public static void IB()
        {
            OOD.TickerBanner.Create();
            history = new Stack<OOD.TickerEntry>();
        }

        /// <summary>
        /// Example: KB("A") creates the banner, and KB("B") saves ("A", its position). The first JB
        /// brings back "A". A second JB finds the stack empty and hides the banner.
        /// </summary>
        public static void JB()
        {
            if (banner != null)
            {
                if (history.Count == 0)
                {
                    GB();
                }
                else
                {
                    OOD.TickerEntry entry = history.Pop();
                    banner.ChangeText(entry.Text);
                    banner.Position = entry.Position;
                }
            }
        }

        /// <summary>
        /// A null position leaves the root where it is, because the Position setter ignores null.
        /// </summary>
        public static void KB(string text, float? position = null)
        {
            if (banner == null)
            {
                banner = new OOD.TickerBanner(text);
                banner.Position = position;
            }
            else
            {
                history.Push(new OOD.TickerEntry(banner.Text, banner.Position));
                banner.ChangeText(text);
                banner.Position = position;
            }
        }

        /// <summary>
        /// Needs a banner, and throws if there is none. No animation plays and the history is
        /// untouched.
        /// </summary>
        public static void LB(string text)
        {
            banner.SetTextImmediately(text);
        }

        /// <summary>
        /// The display objects are static, so every instance drives the same root, background and
        /// label. Create must have run before any instance is built.
        /// </summary>
        private sealed class TickerBanner
        {
            private static LL background;
            private static YHC label;
            private static AI root;
            private string text;

            public TickerBanner(string text)
            {
                this.Show(text);
                this.Text = text;
            }

            /// <summary>
            /// The getter always returns a value read from root.DN, so saved entries carry a real
            /// position. The setter ignores null.
            /// </summary>
            public float? Position
            {
                get
                {
                    return new float?(root.DN);
                }
                set
                {
                    if (value != null)
                    {
                        root.DN = value.Value;
                    }
                }
            }

            public static void DisposeAll()
            {
                IJ.AB(background);
                IJ.AB(label);
                IJ.AB(root);
            }

            public static void Create()
            {
                root = new AI("Ticker", new MK(0f, 0f), null, null, null, 0f);
                background = LL.XR(LL.FS(KG.BB, LQ.LO.BB), new MK((float)VHG.SB, (float)OG.BB(OG.BB(50f))), OL.FB, "Background", null, MG.CB(new MG(0f, 0f)), new MK(1f, 1f), false, 10f, root, 0.8f, default(MM), 1f);
                label = YHC.XR("Text", "", null, LQ.JN.FB, NG.BB(NG.BB(28f)), root, MG.CB(new MG(VHG.RB.JB + 50f, 92f)), null, 11f + YHC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(957f)), null, GHC.SB, XHC.AB, ZHC.AB, null, null, null, null, new Color?(), null, null, null, null, null, false);
                FK.JB(label, NL.ML.AB);
                FK.JB(background, NL.ML.AB);
                YJ.FB(root, (float)VHG.PB);
            }

            public string Text
            {
                get
                {
                    return this.text;
                }
                private set
                {
                    this.text = value;
                }
            }

            public void Hide()
            {
                ZH.QB(root, 0f, iTween.EaseType.linear, null, null, 0.3f, null, new float?((float)VHG.PB), null, iTween.LoopType.none, null, null);
            }

            /// <summary>
            /// Text changes at once, before the scroll-in callback runs. A KB issued during the
            /// animation therefore saves the new text, not the old one.
            /// </summary>
            public void ChangeText(string newText)
            {
                TR.MB.CE().WB(0f);
                // The outgoing tween takes 0.3 seconds unless XJ.DB returns true for the current
                // label text. In that case the duration is zero.
                float duration = XJ.DB(label.DU) ? 0f : 0.3f;
                ZH.QB(label, 0f, iTween.EaseType.linear, null, null, duration, null, new float?((float)VHG.PB), null, iTween.LoopType.none, () => this.ScrollIn(newText), null);
                this.Text = newText;
            }

            public void SetTextImmediately(string newText)
            {
                this.Text = newText;
                label.DU = newText;
            }

            private void Show(string newText)
            {
                // The label stays blank while the root slides to VHG.PB minus background.CN.CB.
                // The text only appears through ScrollIn.
                label.DU = string.Empty;
                ZH.QB(root, 0f, iTween.EaseType.linear, null, null, 0.3f, null, new float?(VHG.PB - background.CN.CB), null, iTween.LoopType.none, () => this.ScrollIn(newText), null);
            }

            private void ScrollIn(string newText)
            {
                label.DU = newText;
                // LM and HM are reset before each tween, so every scroll-in starts from the same
                // place wherever the last one stopped.
                label.LM = -VHG.RB.LB;
                label.HM = (float)OG.BB(OG.BB(8f));
                ZH.QB(label, 0f, iTween.EaseType.linear, true, null, 0.9f, new float?(VHG.RB.JB + ((float)NG.BB(NG.BB(16f)))), null, null, iTween.LoopType.none, null, null);
            }
        }

        /// <summary>
        /// A saved (text, position) pair that KB pushes and JB pops. Its setters are private, so it
        /// does not change after construction.
        /// </summary>
        private struct TickerEntry
        {
            private string text;
            private float? position;

            public TickerEntry(string text, float? position) : this()
            {
                this.Text = text;
                this.Position = position;
            }

            public string Text
            {
                get
                {
                    return this.text;
                }
                private set
                {
                    this.text = value;
                }
            }

            public float? Position
            {
                get
                {
                    return this.position;
                }
                private set
                {
                    this.position = value;
                }
            }
        }
    }
}
