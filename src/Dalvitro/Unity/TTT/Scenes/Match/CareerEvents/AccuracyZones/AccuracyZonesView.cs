/*
 * Renders the accuracy-zones event on top of the shared timed-event view. It loads the arena, the
 * event robot's colliders and the table from the view model's arena data. It can also pop up a
 * bonus label at a world position. The label shows the translated add-seconds text filled with the
 * bonus, drifts and grows, then fades out and destroys itself.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class AccuracyZonesView : TimedEventView
    {
        public AccuracyZonesView(TimedEventViewModel viewModel, Action requestPause, Action onTimerFired)
            : base(viewModel, requestPause, onTimerFired)
        {
        }


        protected override void CreateEnvironment()
        {
            Environment.LoadArena(viewModel.ArenaData);
            Environment.LoadCollidersForEventRobot(viewModel.ArenaData);
            Environment.LoadTable(viewModel.ArenaData.TableIndex);
        }

        public void WriteBonus(int bonus, UnityEngine.Vector3 position)
        {
            const string name = "AccuracyZonesBonus";
            // The translation template is filled with the bonus as its only argument.
            var text = TempTranslationsProvider.Get("CommonTranslations.AddXSeconds").Fill(new object[] { bonus });
            IFont font = Assets.Fonts.CooperBlackBt;
            const float height = 22;
            // The label starts 0.6 units above the given position.
            var pos = position.SetY(y => y + 0.6f);
            float? depth = null;
            var overridePositionZ = 1 + Label.AddZIndexDebugValue(0.1f);
            float? overridePositionY = null;
            Color? colour = "16ae48".FromHex();
            Color? outlineColour = null;
            float? lineSpacing = 245.38461f;
            TextAnchor2? anchor = TextAnchor2.BottomCenter;
            TextAlignment2? alignment = TextAlignment2.Center;
            TextOverflowX? overflowX = TextOverflowX.Wrapped;
            float? wrapWidth = null;
            float? characterSpacing = null;
            float? outlineSpread = null;
            var shadowMoveZ = 2.2f;
            Color? shadowColourBottom = null;
            float? horizontalSpacing = null;
            float? verticalOverflow = null;
            float? verticalSpacing = null;
            const Shader tags = null;
            Layer layer = Layers.Default;
            const bool pauseable = true;
            // All arguments are positional, so each local above must stay in the slot that matches
            // Label.Create's parameter order; the bare null literals fill the slots that have no
            // named local.
            var label = Label.Create(name, text, null, font, height, null, pos, depth,
                                     overridePositionZ, overridePositionY, colour, outlineColour, lineSpacing,
                                     null, anchor, alignment, overflowX, wrapWidth,
                                     characterSpacing, outlineSpread, shadowMoveZ, shadowColourBottom,
                                     horizontalSpacing, verticalOverflow, verticalSpacing,
                                     tags, layer, pauseable);
            // Scale, rotation and tweens are set up while the label is suspended, and it is
            // rendered only once at the end through ResumeAndRender.
            label.Suspend();

            // The net starting scale is 0.05 × 0.4 = 0.02 on each axis, and the scale tween below
            // grows it to 0.03.
            label.LocalScale = new Vector3(0.05f, 0.05f, 0.05f);
            label.LocalRotation = Vector3.zero.ToQuaternion();
            label.LocalScale *= 0.4f;

            const float delay = 0.8f;
            // The fade starts after 0.8 seconds, and its completion callback is what destroys the
            // label.
            label.FadeTo(0, delay: delay, onComplete: () => label.Destroy());

            const float timePosition = 0.7f;
            // Both the move and the scale tween run for 0.7 seconds, so the drift and the growth
            // end together.
            label.MoveAdd(null, iTween.EaseType.linear, true, null, null, timePosition, null, 1.5f, null,
                          iTween.LoopType.none, null);
            label.ScaleTo(null, label.LocalScale * 1.5f, timePosition);

            label.ResumeAndRender();
        }
    }
}
