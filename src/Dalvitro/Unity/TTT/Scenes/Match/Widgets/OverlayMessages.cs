/*
 * Shows the match's transient overlays: floating notifications, an animated score change, status
 * images and cached text banners. Each effect is driven by chained FadeTo callbacks that fade in,
 * hold, then fade out and either disable or dispose the element. Score digits, the hyphen and
 * status images are recorded in currentInstances so that Hide, Restore and
 * EnsureNoVisibleInstances can pause, resume or tear them down together. Text banners come from a
 * TextCache built once under the same container. They are only ever disabled after showing, so
 * they can be reused.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using static Dalvitro.Unity.TTT.Scenes.Match.Controllers.Notifications;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Resolution = Dalvitro.Unity.Widgets.Resolution;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class OverlayMessages : IDisposable
    {
        /// <summary>
        /// Parent for the cached labels, the score digits and the hyphen, so disposing it in
        /// Dispose releases them together.
        /// </summary>
        private readonly IInstance container;

        private TextCache textCache;

        /// <summary>
        /// Both heights are passed to Resolution.SwitchAR with the low value first; callers give
        /// the high value first.
        /// </summary>
        private static float GetYForTopText(float high, float low)
        {
            return Resolution.SwitchAR(low, high);
        }

        /// <summary>
        /// Null match-point texts are allowed; TextCache substitutes a shared translated string.
        /// </summary>
        public OverlayMessages(string player1MatchPointText, string player2MatchPointText)
        {
            container = new EmptyInstance("OverlayMessages", null, null);
            textCache = new TextCache(container, player1MatchPointText, player2MatchPointText);
        }

        /// <summary>
        /// A null notification is ignored. Otherwise its usage is recorded before its text and
        /// colour are shown.
        /// </summary>
        public void DisplayNotification(Notification notification)
        {
            if (notification == null)
                return;
            notification.RecordUsage();
            DisplayNotification(notification.Text, notification.Colour);
        }

        /// <summary>
        /// Each call builds a fresh label that is never added to currentInstances, so Hide, Restore
        /// and EnsureNoVisibleInstances do not affect it. It disposes itself when its last fade
        /// finishes.
        /// </summary>
        public void DisplayNotification(string text, Color colour)
        {
            Label instance = CreateNotificationLabel();
            // Properties are set while suspended, and the result is rendered once on resume.
            instance.Suspend();
            Vector3 ls = instance.LocalScale;
            instance.Color = colour;
            // The original scale is kept in ls, so the label can start at half size and grow back
            // to it over 0.2 seconds.
            instance.LocalScale = ls * 0.5f;
            instance.Text = text;
            instance.ResumeAndRender();
            instance.Enable();
            instance.StopAllTweens(true);
            // Alpha starts at zero so the 0.4-second fade-in begins from invisible. The preceding
            // StopAllTweens clears any tween before the new ones start.
            instance.SetAlpha(0);
            Label lbl = instance;
            lbl.ScaleTo(null, ls, 0.2f, iTween.EaseType.linear);
            Label lbl2 = instance;
            // Drifts the label upward by 64 SY units over 0.2 seconds, alongside the scale tween.
            lbl2.MoveAdd(null, iTween.EaseType.linear, true, null, null, 0.2f, null, (float)(SY)64f,
                         null);
            Label lbl3 = instance;
            lbl3.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null,
                        () =>
                            {
                                Label lbl4 = instance;
                                // Once fully visible, the label waits 1.7 seconds, fades out over
                                // 0.5 seconds and is then disposed.
                                lbl4.FadeTo(0, 1.7f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f,
                                            null, () => DestroyInstance(instance));
                            });
        }

        private static Label CreateNotificationLabel()
        {
            var result = Label.Create("NotificationLabel", "", null, Assets.Fonts.TrebuchetMs, (float)(SX)50f, null, (Point)new PPoint(480f, 410f), null,
                                      null, null, Colours.NotificationText, null, (float)(SX)580f, null, TextAnchor2.TopCenter,
                                      TextAlignment2.Center, TextOverflowX.Wrapped, null, null, null, (float)(SX)3.5f, null, null, 0.9f);
            // Returned disabled; DisplayNotification enables it only after text, colour and scale
            // are set.
            result.Disable();
            return result;
        }

        /// <summary>
        /// The digits first show the score before the point, and ShowScoreChange then increments
        /// the winner's digit on screen. For example, p1Points 3 with pointWinner 1 shows 2, which
        /// later becomes 3. Any pointWinner other than 1 or 2 starts no animation.
        /// </summary>
        public void DisplayScore(int p1Points, int p2Points, int pointWinner)
        {
            Graphic hyphen = Graphic.Create(Materials.OverlayScorerAtlas, (Size)new SSize(31f, 19f), UnityLayers
                                                                                              .OrthoGui, "Hyphen", (Point)new PPoint(480f, 276f),
                                            (Point)new SPoint(6, 574 - 289), parent: container);

            LeftScoreDigits player1Points = new LeftScoreDigits(UnityLayers.OrthoGui, container, "LeftScore", (Point)new PPoint(440f, 234f), 1f, 0f);
            RightScoreDigits player2Points = new RightScoreDigits(UnityLayers.OrthoGui, container, "RightScore", (Point)new PPoint(520f, 234f), 1f, 0f);

            player1Points.Number = pointWinner == 1 ? p1Points - 1 : p1Points;
            player2Points.Number = pointWinner == 2 ? p2Points - 1 : p2Points;

            if (pointWinner == 1)
            {
                ShowScoreChange(player1Points, player2Points, hyphen);
            }
            else if (pointWinner == 2)
            {
                ShowScoreChange(player2Points, player1Points, hyphen);
            }
        }

        public void Dispose()
        {
            textCache.DisposeIfNotNull();
            container.DisposeIfNotNull();
        }

        /// <summary>
        /// Overlays still animating or visible, removed only through DestroyInstance.
        /// </summary>
        private readonly List<IInstance> currentInstances = new List<IInstance>();

        /// <summary>
        /// Tracks all three elements, then fades all in over 0.5 seconds. From the winner's
        /// fade-in, the chain runs as follows: fade the winner out, increment its number while
        /// hidden, and fade it back in. Then all three fade out over 0.5 seconds and each is
        /// disposed.
        /// </summary>
        private void ShowScoreChange(ScoreDigits winner, IInstance otherr, IInstance hyphen)
        {
            currentInstances.Add(winner);

            currentInstances.Add(otherr);
            currentInstances.Add(hyphen);

            otherr.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, null);

            hyphen.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, null);

            winner.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () =>
            {
                winner.FadeTo(0, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, () =>
                {
                    // Changing the number while alpha is zero hides the digit swap from view.
                    winner.Number++;
                    winner.FadeTo(1, 0.2f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, () =>
                    {
                        otherr.FadeTo(0, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => { DestroyInstance(otherr); });
                        hyphen.FadeTo(0, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => { DestroyInstance(hyphen); });

                        winner.FadeTo(0, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => { DestroyInstance(winner); });
                    });
                });
            });
        }

        public void ChangeEnds()
        {
            ShowText(textCache.ChangeEnds);
        }
        public void GamePoint()
        {
            ShowText(textCache.GamePoint);
        }

        // Needed so we don't have the same instance on screen, when the user skips points and we still want the animation to be played.
        private void DestroyInstance(IInstance i)
        {
            if (i == null)
                return;

            // Removing before disposing keeps currentInstances free of disposed elements, which
            // Hide and Restore would otherwise visit.
            if (currentInstances.Contains(i))
                currentInstances.Remove(i);

            i.DisposeIfNotNull();
        }

        /// <summary>
        /// Stops every tracked element's tweens and disposes it, so pending callbacks such as the
        /// score increment or later fades do not run on a skipped point.
        /// </summary>
        public void EnsureNoVisibleInstances()
        {
            if (currentInstances.Count > 0)
                M.LogWarning("There were {0} overlay messages visible - expected zero.", currentInstances.Count);
            // Iterates backwards because DestroyInstance removes each element from the same list
            // during the loop.
            for (int i = currentInstances.Count - 1; i >= 0; i--)
            {
                IInstance inst = currentInstances[i];
                inst.StopAllTweens(true);
                DestroyInstance(inst);
            }
        }

        public void MatchPointForPlayer1()
        {
            ShowText(textCache.MatchPointPlayer1);
        }

        public void MatchPointForPlayer2()
        {
            ShowText(textCache.MatchPointPlayer2);
        }

        public void ReplayPoint()
        {
            ShowText(textCache.ReplayPoint);
        }

        /// <summary>
        /// Counterpart of Hide: re-enables and resumes every tracked element that still exists.
        /// </summary>
        public void Restore()
        {
            foreach (var c in currentInstances)
            {
                if (c.StillExists)
                {
                    c.Enable();
                    c.ResumeAnimation();
                }
            }
        }

        public void SuddenDeath()
        {
            var statusImage = SL.Get<IScreenFactory>().TempWidgets.CreateMatchStatus(MatchStatusType.SuddenDeath, true);
            // GetYForTopText chooses between 100 and 350 here, versus 80 and 350 for TieBreak.
            statusImage.LocalPosition = (Vector3)new PPoint(480f, GetYForTopText(100f, 350f));
            ShowThenHideThenDestroy(statusImage);
        }

        public void TieBreak()
        {
            var statusImage = SL.Get<IScreenFactory>().TempWidgets.CreateMatchStatus(MatchStatusType.TieBreak, true);
            statusImage.LocalPosition = (Vector3)new PPoint(480f, GetYForTopText(80f, 350f));
            ShowThenHideThenDestroy(statusImage);
        }

        private void ShowText(string name, float y, IMaterialis material, Sprite sprite, bool rotateVerticesLeft = false)
        {
            string instanceName = name;
            Point origin = (Point)new PPoint(480f, y);
            Layer layer = UnityLayers.OrthoGui;
            IInstance instance = container;
            Graphic result = Graphic.Create(material.Material, sprite, layer, instanceName, origin, rotateVerticesLeft:
                                                rotateVerticesLeft, parent: instance);
            ShowThenHideThenDestroy(result);
        }

        public void YouLose()
        {
            ShowText(textCache.YouLose);
        }

        public void YouReceive()
        {
            var statusImage = SL.Get<IScreenFactory>().TempWidgets.CreateMatchStatus(MatchStatusType.Receive, true);
            statusImage.LocalPosition = (Vector3)new PPoint(480f, 250f);
            ShowThenHideThenDestroy(statusImage);
        }

        public void YourServe(float y = 250)
        {
            var statusImage = SL.Get<IScreenFactory>().TempWidgets.CreateMatchStatus(MatchStatusType.Serve, true);
            statusImage.LocalPosition = (Vector3)new PPoint(480f, y);
            ShowThenHideThenDestroy(statusImage);
        }

        public void YouWin()
        {
            ShowText(textCache.YouWin);
        }

        /// <summary>
        /// Pauses and disables tracked elements without disposing them, so Restore can continue
        /// their animations where they stopped. Null or already-gone entries are skipped.
        /// </summary>
        public void Hide()
        {
            foreach (var i in currentInstances)
            {
                if (i == null || !i.StillExists)
                    continue;

                i.PauseAnimation(false);
                i.Disable();
            }
        }

        public void Let()
        {
            var statusImage = SL.Get<IScreenFactory>().TempWidgets.CreateMatchStatus(MatchStatusType.Let, true);
            statusImage.LocalPosition = (Vector3)new PPoint(480f, 272f);
            ShowThenHideThenDestroy(statusImage);
        }

        /// <summary>
        /// Used for cached TextCache labels: they are not tracked in currentInstances, and they end
        /// disabled rather than disposed so the same label can be shown again.
        /// </summary>
        private void ShowText(IInstance instance, float timeToShow = 1.6f)
        {
            // Alpha is reset before enabling so a reused label does not flash at the alpha left by
            // a previous run.
            instance.SetAlpha(0);
            instance.Enable();

            instance.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () =>
            {
                instance.FadeTo(0, timeToShow, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => instance.Disable());
            });
        }

        /// <summary>
        /// Fades in over 0.5 seconds, holds for timeToShow seconds (1.6 by default), then fades out
        /// over 0.5 seconds and disables. The element stays in currentInstances until
        /// EnsureNoVisibleInstances disposes it.
        /// </summary>
        private void ShowThenHideThenDestroy(IInstance instance, float timeToShow = 1.6f)
        {
            currentInstances.Add(instance);
            instance.FadeTo(1, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () =>
            {
                instance.FadeTo(0, timeToShow, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, () => instance.Disable());
            });
        }
    }


    /// <summary>
    /// Builds every banner label up front under the given parent, each disabled and at alpha zero,
    /// so showing one only needs enabling and fading.
    /// </summary>
    public class TextCache : IDisposable
    {
        private readonly IInstance parent;

        public TextCache(IInstance parent, string player1MatchPointText, string player2MatchPointText)
        {
            this.parent = parent;

            // A null text falls back to the common match-point translation, so both players then
            // see the same wording.
            player1MatchPointText = player1MatchPointText ?? TempTranslationsProvider.Get("OverlayMessages.MatchPoint");
            player2MatchPointText = player2MatchPointText ?? TempTranslationsProvider.Get("OverlayMessages.MatchPoint");

            ChangeEnds = Create("ChangeEnds", TempTranslationsProvider.Get("OverlayMessages.ChangeEnds"), 350f);
            GamePoint = Create("GamePoint", TempTranslationsProvider.Get("OverlayMessages.GamePoint"), 350f);
            MatchPointPlayer1 = Create("MatchPoint", player1MatchPointText, 350f);
            // Both match-point labels share the name "MatchPoint" but are separate instances with
            // possibly different text.
            MatchPointPlayer2 = Create("MatchPoint", player2MatchPointText, 350f);

            // The result banners sit at y 230, lower than the 350 used by the in-match banners
            // above.
            ReplayPoint = Create("ReplayPoint", TempTranslationsProvider.Get("OverlayMessages.ReplayPoint"), 230f);
            YouLose = Create("YouLose", TempTranslationsProvider.Get("OverlayMessages.YouLose"), 230f);
            YouWin = Create("YouWin", TempTranslationsProvider.Get("OverlayMessages.YouWin"), 230f);
        }

        public Label ChangeEnds { get; private set; }
        public Label GamePoint { get; private set; }

        public Label MatchPointPlayer1 { get; private set; }
        public Label MatchPointPlayer2 { get; private set; }

        public Label ReplayPoint { get; private set; }

        public Label YouLose { get; private set; }

        public Label YouWin { get; private set; }


        public void Dispose()
        {
            ChangeEnds.DisposeIfNotNull();
            GamePoint.DisposeIfNotNull();
            MatchPointPlayer1.DisposeIfNotNull();
            MatchPointPlayer2.DisposeIfNotNull();
            ReplayPoint.DisposeIfNotNull();
            YouLose.DisposeIfNotNull();
            YouWin.DisposeIfNotNull();
        }

        /// <summary>
        /// Every label uses the same style, size, stroke, tracking and z-index; only name, text and
        /// vertical position vary.
        /// </summary>
        private Label Create(string name, string text, float y)
        {
            Label instance = Label.Create(name, text, Styles.TitleBlue, null, (float)(SX)66f, parent: parent, strokeSize: (float)(SX)3.96f,
                                          position: (Point)new PPoint(480f, y),
                                          zindex: 2f + Label.AddZIndexDebugValue(0.1f), alpha: 0, textAnchor: TextAnchor2.RenderedTopCenter,
                                          tracking: 14.666667f);

            instance.Disable();
            return instance;
        }
    }

    /// <summary>
    /// Left score digits: numbers below 10 show a leading zero digit, which HideInsignificantZero
    /// can hide.
    /// </summary>
    public class LeftScoreDigits : ScoreDigits
    {
        public LeftScoreDigits(Layer layer, IInstance parent, string name = "LeftScore?", Point? position = null, float zOrder = 0, float alpha = 1)
            : base(layer, parent, -1, name, position, zOrder, alpha) {}

        /// <summary>
        /// digit1 receives the tens and digit2 the units. For example, 7 gives digit1 0 and digit2
        /// 7, and 15 gives 1 and 5.
        /// </summary>
        protected override void GetDigits(out int digit2, out int digit1)
        {
            digit1 = number / 10;
            digit2 = number % 10;
        }

        protected override void HideInsignificantZero()
        {
            // Unity's mesh.triangles getter returns a copy, so reading mesh.triangles again still
            // yields the original indices. The edited copy must be assigned back for the change to
            // take effect.
            var tris = mesh.triangles;
            // Swapping the first and third index of each of the first two triangles reverses their
            // winding, so under back-face culling that quad is not drawn.
            tris[0] = mesh.triangles[2];
            tris[2] = mesh.triangles[0];
            tris[3] = mesh.triangles[5];
            tris[5] = mesh.triangles[3];
            mesh.triangles = tris;
        }
    }

    public class RightScoreDigits : ScoreDigits
    {
        public RightScoreDigits(Layer layer, IInstance parent, string name = "RightScore?", Point? position = null, float zOrder = 0, float alpha = 1)
            : base(layer, parent, 0, name, position, zOrder, alpha) {}

        /// <summary>
        /// Unlike the left side, a single-digit score goes into digit1 with digit2 set to zero.
        /// </summary>
        protected override void GetDigits(out int digit2, out int digit1)
        {
            if (number > 9)
            {
                digit1 = number / 10;
                digit2 = number % 10;
            }
            else
            {
                // For example, 7 gives digit1 7 and digit2 0, and 15 gives digit1 1 and digit2 5.
                digit1 = number % 10;
                digit2 = 0;
            }
        }

        /// <summary>
        /// Reverses the winding of the two triangles in the third group of six indices (12 to 17),
        /// the same way as LeftScoreDigits does for the first group.
        /// </summary>
        protected override void HideInsignificantZero()
        {
            var tris = mesh.triangles;

            tris[12] = mesh.triangles[14];
            tris[14] = mesh.triangles[12];
            tris[15] = mesh.triangles[17];
            tris[17] = mesh.triangles[15];

            mesh.triangles = tris;
        }
    }
}
