/*
 * Keeps one on-screen ticker whose text can be replaced, stacked and restored. The text,
 * background and ticker objects are static in CounterController. Clear builds them and also
 * creates the history stack, so it must run before any other call; Unload disposes them. CounterUI
 * holds at most one controller: SetContent replaces the text and discards history, and Push saves
 * the current text and life in a Meta before showing new text. Pop restores the latest saved
 * entry, or retracts the ticker when none is left.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class CounterUI
    {
        private static CounterController s_currentController;
        /// <summary>
        /// History of content and life saved by Push. Only Clear assigns it, and SetContent empties
        /// it.
        /// </summary>
        private static Stack<Meta> s_controlledBy;

        public static void Hide()
        {
            // Hiding sets null content through the normal path, which also discards the Push
            // history; the controller is kept.
            SetContent(null);
        }

        public static void SetContent(string p_content = null)
        {
            if (s_currentController == null)
            {
                // On first use, the controller is created, and it slides the ticker in before
                // showing the text.
                s_currentController = new CounterController(p_content);
            }
            else
            {
                s_currentController.SetContent(p_content);
            }

            s_controlledBy.Clear();
        }

        public static void SetSideInfos(string p_content, params string[] p_sideInfos)
        {
            // When debugging with side infos, the joined infos are formatted with the server time
            // as the only argument and shown instead of p_content.
            if (ServerTimeSync.Instance.IsDebugging && p_sideInfos.Length > 0)
            {
                string sideInfos = UArray.Join(p_sideInfos);
                object[] parameters = new object[] {
                                                       ServerTimeSync.Instance.ServerTimeISO
                                                   };
                string debugInfo = UString.Format(sideInfos, parameters);
                SetContent(debugInfo);
                return;
            }

            SetContent(p_content);
        }

        public static void Unload()
        {
            CounterController.Unload();
        }

        public static void Destroy()
        {
            if (s_currentController == null)
            {
                return;
            }
            
            // Slides the ticker out and forgets the controller, so the next SetContent or Push
            // builds a new one and slides it back in.
            s_currentController.Retract();
            s_currentController = null;
        }

        public static void StopControlling()
        {
            // Forgets the controller without retracting, which leaves the ticker and its text
            // where they are.
            s_currentController = null;
        }

        public static void Clear()
        {
            CounterController.Clear();
            s_controlledBy = new Stack<Meta>();
        }

        public static void Pop()
        {
            if (s_currentController == null)
            {
                return;
            }
            
            // With no saved entry, popping retracts the ticker. Example: Push A, Push B, Pop shows
            // A again, and a second Pop retracts.
            if (s_controlledBy.Count == 0)
            {
                Destroy();
                return;
            }

            var meta = s_controlledBy.Pop();
            s_currentController.SetContent(meta.Content);
            // A saved null life is ignored by the Life setter, so the current lifetime stays.
            s_currentController.Life = meta.Life;
        }

        public static void Push(string p_content, float? p_life = null)
        {
            if (s_currentController == null)
            {
                // With no controller, nothing goes onto history, so a matching Pop retracts
                // instead of restoring.
                s_currentController = new CounterController(p_content);
                s_currentController.Life = p_life;
                
                return;
            }
            
            // Saves what Content holds now, which is already the latest text even while its slide
            // is still running.
            s_controlledBy.Push(new Meta(s_currentController.Content, s_currentController.Life));
            s_currentController.SetContent(p_content);
            s_currentController.Life = p_life;
        }

        public static void SetContentImmediately(string p_content)
        {
            // Sets the text with no animation; a current controller must exist.
            s_currentController.SetText(p_content);
        }

        #region CLASSES

        sealed class CounterController
        {
            /// <summary>
            /// Shared by every controller; built by Clear and disposed by Unload.
            /// </summary>
            private static QuadRenderer s_background;
            private static TextRenderer s_text;
            private static WorldGroup s_ticker;
            private string m_content;

            public string Content
            {
                get
                {
                    return m_content;
                }
                private set
                {
                    m_content = value;
                }
            }

            /// <summary>
            /// Reads and writes the shared ticker's Lifetime; setting null leaves it unchanged.
            /// </summary>
            public float? Life
            {
                get
                {
                    return s_ticker.Lifetime;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }

                    s_ticker.Lifetime = value.Value;
                }
            }

            public CounterController(string p_content)
            {
                // Starts the slide-in first; Content is then set at once, before the text appears.
                LTStart(p_content);

                Content = p_content;
            }

            public static void Unload()
            {
                Disposables.Dispose(s_background);
                Disposables.Dispose(s_text);
                Disposables.Dispose(s_ticker);
            }

            public static void Clear()
            {
                s_ticker = new WorldGroup("Ticker", new Size2(0f, 0f), null, null, null, 0f);

                string name = "Background";
                Material material = QuadRenderer.CreateMaterialWith(SolidTextures.White, Assets.Shaders.Flat);
                MiniWorldGroup parent = s_ticker;
                float groupZ = 10f;
                Size2 size = new Size2((float) TickerMetrics.Width, (float) UiScale.Of(UiScale.Of(50f)));
                FillMode fillMode = FillMode.None;
                
                s_background = QuadRenderer.Carve(
                        material, 
                        size, 
                        QuadAnchors.Default, 
                        name,
                        null,
                        ScreenPoint.ToPosition(new ScreenPoint(0f, 0f)),
                        new Size2(1f, 1f),
                        false,
                        groupZ,
                        parent,
                        0.8f,
                        fillMode,
                        1f);

                s_text = TextRenderer.Carve(
                        "Text",
                        "",
                        Assets.Fonts.Ticker, 
                        Color.white, 
                        s_ticker,
                        ScreenPoint.ToPosition(new ScreenPoint(50f, 92f)), 
                        11f, 
                        null, 
                        TextAnchor.UpperLeft, 
                        TextAlignment.Left,
                        29f, 
                        1f, 
                        null, 
                        default(global::CCText.BoundingMode));

                // Both pivots go to the left side, so the text and background are placed from
                // their left edges.
                WorldNodes.SetPivot(s_text, PivotPresets.Side.Left);
                WorldNodes.SetPivot(s_background, PivotPresets.Side.Left);
                Resizer.Establish(s_ticker, (float) TickerMetrics.Height);
            }

            public void Retract()
            {
                // Moves the ticker over 0.3 seconds to TickerMetrics.Height, one background height
                // beyond where LTStart puts it.
                Tween2D.MoveTo(s_ticker, 0f, iTween.EaseType.linear, null, null, 0.3f, null, (float) TickerMetrics.Height, null, iTween.LoopType.none, null, null);
            }

            public void SetContent(string p_content)
            {
                Services.Feedback.Prepare().Trigger(0f);
                // Empty text needs no slide-out, so the new text starts at once. Otherwise the old
                // text takes 0.3 seconds to move away before MoveCounter swaps it.
                float duration = UString.IsEmpty(s_text.TextContent) ? 0f : 0.3f;

                Tween2D.MoveTo(s_text, 0f, iTween.EaseType.linear, null, null, duration, null, (float) TickerMetrics.Height, null, iTween.LoopType.none, 
                    () => MoveCounter(p_content), null);
                Content = p_content;
            }

            public void SetText(string p_content)
            {
                Content = p_content;
                s_text.TextContent = p_content;
            }
            
            void LTStart(string p_content)
            {
                // The text starts empty, so nothing shows while the ticker slides to
                // TickerMetrics.Height minus the background height; MoveCounter then sets the
                // text.
                s_text.TextContent = string.Empty;
                
                Tween2D.MoveTo(s_ticker, 0f, iTween.EaseType.linear, null, null, 0.3f, null, TickerMetrics.Height - s_background.Frame.Height, null, iTween.LoopType.none, 
                    () => MoveCounter(p_content), null);
            }

            void MoveCounter(string p_content)
            {
                s_text.TextContent = p_content;
                // The new text starts one full ticker width to the left and is then tweened over
                // 0.9 seconds, after a delay scaled twice by DelayScale.
                s_text.LocalX = (float) (-TickerMetrics.Width);
                s_text.OffsetY = (float) UiScale.Of(UiScale.Of(8f));

                Tween2D.MoveTo(s_text, 0f, iTween.EaseType.linear, true, null, 0.9f, DelayScale.Of(DelayScale.Of(16f)), null, null, iTween.LoopType.none, null, null);
            }
        }

        /// <summary>
        /// Snapshot of a controller's content and life, pushed by Push and restored by Pop.
        /// </summary>
        struct Meta
        {
            public string Content { get; private set; }
            public float? Life { get; private set; }

            public Meta(string p_content, float? p_life) : this()
            {
                Content = p_content;
                Life = p_life;
            }
        }

        #endregion
    }
}
