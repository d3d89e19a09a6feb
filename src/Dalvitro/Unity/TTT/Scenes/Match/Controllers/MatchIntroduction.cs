/*
 * Builds and animates an overlay that introduces a match: two player-name labels on either side of
 * a "vs" graphic, with a right-aligned line below giving the first-to and best-of counts. The
 * constructor lays out all elements in one pass, shrinking name fonts when the names don't fit
 * across the screen, then centres the group. Display is a coroutine that slides and fades each
 * element in, one after another, and stops early once AnimateOut has begun. AnimateOut fades and
 * moves the whole group, then calls Dispose, which releases the group and the retained material
 * once.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using JetBrains.Annotations;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.Ui.Orthographic;
    using Dalvitro.Unity.TTT.Atlases;
    using Dalvitro.Unity.TTT.Interfaces;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.UI;
    using Dalvitro.Unity.TTT.UI.Widgets;
    using Dalvitro.Unity.Widgets;
    using UnityEngine;
    using iTween = global::iTween;
    using Lanrimex.Unity.Core;
    using System;
    using System.Collections;

    /// <summary>
    /// Displayed just before an individual match starts.
    /// </summary>
    public class MatchIntroduction : IDisposable
    {
        /// <summary>
        /// Parent of every label and graphic created here; AnimateOut fades and moves it, and
        /// Dispose disposes it.
        /// </summary>
        readonly OverlayGroup instance;

        /// <summary>
        /// Retained in the constructor and released in Dispose; supplies the material for the "vs"
        /// graphic.
        /// </summary>
        readonly IMaterialis material;

        /// <summary>
        /// Set when AnimateOut starts; Display checks it after each wait so the staggered entry
        /// stops.
        /// </summary>
        bool animatingOut;

        /// <summary>
        /// Not readonly because CentreHorizontallyOnScreen assigns it, along with vs, rather than
        /// the constructor directly.
        /// </summary>
        Label description;

        bool disposed;

        readonly Label p1Name;

        readonly Label p2Name;

        Graphic vs;

        /// <summary>
        /// Initializes a new instance of the <see cref="MatchIntroduction"/> class.
        /// </summary>
        /// <param name="player1">Player1.</param>
        /// <param name="player2">Player2.</param>
        /// <param name="firstTo">First to.</param>
        /// <param name="bestOf">Best of.</param>
        public MatchIntroduction([NotNull] IPlayer player1, [NotNull] IPlayer player2, int firstTo, int bestOf)
        {
            instance = new OverlayGroup("MatchIntroduction");
            material = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.PauseScreenEventDetails).Retain();

            var p1FullName = player1.FullName;
            // Player 2's long name is kept as is when it ends with "."; otherwise its spaces are
            // removed, so "Ann Lee" becomes "AnnLee".
            var p2FullName = player2.LongName.EndsWith(".") ? player2.LongName : player2.LongName.Replace(" ", "");
            var totalWidth = (float)(SX)115f;
            var edgePadding = (float)(SX)40f;

            p1Name = Label.Create("P1Name", p1FullName, Styles.TitleSilver, null, (float)(SX)88f, instance, null, null, 1f + Label.AddZIndexDebugValue(0.1f), textAnchor: TextAnchor2.BaselineLeft, alignment: TextAlignment2.Left, tracking: (float)(SX)4f);
            p2Name = Label.Create("P2Name", p2FullName, Styles.TitleSilver, null, (float)(SX)88f, instance, null, null, 1f + Label.AddZIndexDebugValue(0.1f), textAnchor: TextAnchor2.BaselineLeft, alignment: TextAlignment2.Left, tracking: (float)(SX)4f);

            var p1Width = p1Name.Size.Width;
            var p2Width = p2Name.Size.Width;
            // Horizontal room for both names: screen width minus the 115 reserved for the "vs"
            // graphic and gaps, minus 40 padding on each side.
            var totalFreeSpace = YScreen.width - totalWidth - 2 * edgePadding;

            // Fit cascade: both names at size 88 first; if too wide, shrink player 2 to 65 and
            // measure again; if still too wide, shrink player 1 too. Layout then runs exactly once
            // in whichever branch is taken.
            if (p1Width + p2Width < totalFreeSpace)
            {
                CentreHorizontallyOnScreen(firstTo, bestOf);
            }
            else
            {
                p2Name.FontSize = (float)(SX)65f;
                // Re-renders so the Size.Width read next reflects the new font size.
                p2Name.ResumeAndRender();
                p2Width = p2Name.Size.Width;

                if (p1Width + p2Width < totalFreeSpace)
                {
                    CentreHorizontallyOnScreen(firstTo, bestOf);
                }
                else
                {
                    p1Name.FontSize = (float)(SX)65f;
                    // Player 1's width is not re-measured here, because layout follows whether or
                    // not the names now fit.
                    p1Name.ResumeAndRender();
                    CentreHorizontallyOnScreen(firstTo, bestOf);
                }
            }

            instance.Y = (float)(PY)70f;
        }

        /// <summary>
        /// Animates the match introduction out; when done, disposes it.
        /// </summary>
        public void AnimateOut()
        {
            if (disposed || animatingOut)
            {
                return;
            }

            animatingOut = true;

            // Stops any entry tweens still running from Display so they don't compete with the
            // exit tweens.
            instance.StopAllTweens();

            instance.FadeTo(alpha: 0, time: 0.4f);
            // Dispose runs as the completion callback, so the group is released only after the
            // 0.4-second exit finishes.
            instance.MoveTo(y: -(float)(SY)200f, time: 0.4f, onComplete: Dispose);
        }

        /// <summary>
        /// A coroutine that displays the match introduction, with animation.
        /// </summary>
        /// <returns>The Coroutine.</returns>
        public IEnumerator Display()
        {
            if (disposed)
            {
                yield break;
            }

            // Names.
            p1Name.X -= (float)(SX)50f;
            // Each element is shifted 50 left, together with p1Name above, so the MoveAdd of +50
            // below returns it to its laid-out position.
            p2Name.X -= (float)(SX)50f;
            vs.X -= (float)(SX)50f;
            description.X -= (float)(SX)50f;

            p1Name.FadeTo(alpha: 1, time: 0.4f);
            p1Name.MoveAdd(x: (float)(SX)50f, time: 0.4f);

            // A 0.1-second stagger between elements; the check after each wait ends the coroutine
            // if AnimateOut has started meanwhile.
            yield return new WaitForSeconds(0.1f);

            if (animatingOut)
            {
                yield break;
            }

            // Vs.
            vs.FadeTo(alpha: 1, time: 0.4f);
            vs.MoveAdd(x: (float)(SX)50f, time: 0.3f);

            yield return new WaitForSeconds(0.1f);

            if (animatingOut)
            {
                yield break;
            }

            // Name.
            p2Name.FadeTo(alpha: 1, time: 0.4f);
            p2Name.MoveAdd(x: (float)(SX)50f, time: 0.3f);

            yield return new WaitForSeconds(0.1f);

            if (animatingOut)
            {
                yield break;
            }

            // Number of sets.
            description.FadeTo(alpha: 1, time: 0.4f);
            description.MoveAdd(x: (float)(SX)50f, time: 0.3f);
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            // Makes repeat calls harmless, for example when AnimateOut's completion callback
            // follows a direct Dispose.
            if (disposed)
            {
                return;
            }

            disposed = true;

            instance.DisposeIfNotNull();
            material.ReleaseIfNotNull();
        }

        /// <summary>
        /// Lays out left to right: player 1 at x 0, "vs" 14 past player 1's right edge, and player
        /// 2 10 past the right edge of "vs". The group width ends at player 2's right edge, so
        /// centring spans the whole row.
        /// </summary>
        void CentreHorizontallyOnScreen(int firstTo, int bestOf)
        {
            p1Name.LocalPosition = new Point(0, (float)(SY)60f);
            vs = CreateVs(new Point(p1Name.X + p1Name.Size.Width + (float)(SX)14f, -(float)(SX)12f), GuiPivotPoints.TopLeft);
            p2Name.LocalPosition = new Point(vs.X + vs.Size.Width + (float)(SX)10f, (float)(SY)60f);
            description = CreateDescription(firstTo, bestOf);

            instance.Size = new Size(p2Name.X + p2Name.Size.Width, 0);
            instance.CentreHorizontallyOnScreen();
        }

        Label CreateDescription(int firstTo, int bestOf)
        {
            // A best-of value of 1 uses the single-set text. Any other value fills the best-of
            // text with the count, and the result is filled into the first-to text with firstTo.
            var setNumbers = bestOf == 1 ? TempTranslationsProvider.Get("MatchIntroduction.SingleSet") : TempTranslationsProvider.Get("MatchIntroduction.BestOf").Fill(bestOf);

            // Anchored baseline-right 5 short of player 2's right edge, so this line ends under
            // the end of player 2's name; it relies on p2Name already being positioned.
            return Label.Create("description", TempTranslationsProvider.Get("MatchIntroduction.FirstTo").Fill(firstTo, setNumbers), Styles.TitleSilver, null, (float)(SX)44f, instance, new Point(p2Name.X + p2Name.Size.Width - (float)(SX)5f, (float)(SY)130f), null, 1f + Label.AddZIndexDebugValue(0.1f), tracking: (float)(SX)3.072f, textAnchor: TextAnchor2.BaselineRight, alignment: TextAlignment2.Right);
        }

        Graphic CreateVs(Point position, GuiPivotPoints pivot)
        {
            return Graphic.Create(material.Material, PauseScreenEventDetailsAtlas.Vs, name: "vs", position: position, parent: instance, pivot: pivot);
        }
    }
}
