/*
 * Draws a target from a parent instance, three state instances that share one shape material, a
 * text instance parented to it with its own material, and a multiplier label. UpdatePosition moves
 * the target and resets it to the active look at full alpha. HitByP1 switches to the hit look,
 * grows the target, floats and fades the text, and shows the multiplier when it is 2 or more.
 * HitByP2 switches to the miss look, shrinks the target and fades the text. Each hit method calls
 * its callback when its text animation ends. There is no display timer, and ExtraTime does
 * nothing.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Behaviours;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets
{
    public class StandardTargetWidget : YObject, ITargetWidget
    {
        /// <summary>
        /// Active, hit and miss share matShape, so one shape fade fades whichever state is showing.
        /// </summary>
        readonly IInstance active;
        readonly ITargetBoundsProvider boundsProvider;
        readonly IInstance hit;
        readonly IInstance instance;
        readonly IMaterialis matShape;
        readonly IMaterialis matText;
        readonly IInstance miss;
        readonly Multiplier multiplierLabel;
        readonly HalfTableFader shapeFader;
        readonly IInstance text;
        readonly HalfTableFader textFader;
        /// <summary>
        /// The text's starting local position, restored after a P1 hit has floated it upward.
        /// </summary>
        readonly Vector3 textPos;
        /// <summary>
        /// The bounds radius, used as the upward distance the text floats on a P1 hit.
        /// </summary>
        readonly float textYOut;

        public StandardTargetWidget(IDisposer disposer,
                                    ITargetBoundsProvider boundsProvider,
                                    IInstance instance,
                                    IInstance active,
                                    IInstance hit,
                                    IInstance miss,
                                    IInstance text,
                                    Multiplier multiplierLabel) : base(disposer)
        {
            this.boundsProvider = boundsProvider;
            this.instance = instance;
            this.active = active;
            this.hit = hit;
            this.miss = miss;
            this.text = text;
            this.multiplierLabel = multiplierLabel.DisposeWith(this);

            matShape = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.GlassTable.Targets)
                       .RetainAndReleaseWith(this);

            matText = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.GlassTable.Targets)
                      .RetainAndReleaseWith(this);

            matShape.RenderQueue = RenderQueue.CpuBat + 10;
            // The text queue sits one above the shape queue, and the multiplier label below uses
            // the same value.
            matText.RenderQueue = RenderQueue.CpuBat + 11;

            active.AddMaterial(matShape);
            hit.AddMaterial(matShape);
            miss.AddMaterial(matShape);
            text.Parent = instance;
            text.AddMaterial(matText);
            // The text, the three states and the label all start hidden, and only UpdatePosition
            // reveals the active state and the text.
            text.Disable();

            instance.Layer = Layers.Colliders;
            // Captured after parenting, so this is the text's position relative to the target.
            textPos = text.LocalPosition;
            textYOut = boundsProvider.Radius;

            multiplierLabel.MultiplierX.GameObject.AddComponent<SetRenderQueue>().queue =
                RenderQueue.CpuBat + 11;

            multiplierLabel.MultiplierValue.GameObject.AddComponent<SetRenderQueue>().queue =
                RenderQueue.CpuBat + 11;

            multiplierLabel.Disable();

            active.Disable();
            hit.Disable();
            miss.Disable();

            shapeFader = new HalfTableFader(matShape.Material).DisposeWith(this);
            textFader = new HalfTableFader(matText.Material).DisposeWith(this);
            UpdateBounds();
        }

        public ITargetBounds Bounds { get; private set; }
        public bool Enabled => instance.Enabled;
        public Vector3 Position => instance.Position;

        /// <summary>
        /// Lowers the target by 3 over 0.3 s, then hides it and restores its height.
        /// </summary>
        public void AnimateDrop()
        {
            if (!instance.StillExists)
                return;

            instance.MoveAdd(time: 0.3f, y: -3f,
                             onComplete: () =>
                             {
                                 Disable();
                                 instance.Y += 3f;
                             });
        }

        public void Disable() => instance.Disable();

        public void Enable() => instance.Enable();
        /// <summary>
        /// Does nothing, because this widget has no display timer to reset.
        /// </summary>
        public void ExtraTime() { }

        public ITargetBounds GetBoundsFor(float x, float y) => boundsProvider.Get(x, y);
        public ITargetBounds GetBoundsFor(Point point) => boundsProvider.Get(point.x, point.y);

        public void HitByP1(byte multiplier,
                            Action oc)
        {
            instance.StopAllTweens();
            active.Disable();
            miss.Disable();
            hit.Enable();
            FadeShape(.4f, 0f);
            // Stops any text fade still running before the new one starts.
            textFader.Stop();
            instance.ScaleTo(scale: new Vector3(1.4f, 1.4f, 1.4f), time: .7f, easeType: iTween.EaseType.linear);

            text.ScaleTo(scale: new Vector3(1.4f, 1.4f, 1.4f), time: .7f, easeType: iTween.EaseType.linear);

            // Completion of this 0.7 s move, not of the fades, triggers oc.
            text.MoveAdd(y: textYOut, time: .7f, easeType: iTween.EaseType.linear,
                         onComplete: oc);

            FadeText(time: .7f, to: 0f);

            // A multiplier of 0 or 1 clears and hides the label. For example, a multiplier of 3 is
            // written into the value label, which then becomes visible.
            if (multiplier < 2)
            {
                multiplierLabel.MultiplierValue.Text = string.Empty;
                multiplierLabel.Disable();

                return;
            }

            multiplierLabel.MultiplierValue.Text = "{0}".Fill(multiplier);

            // Both label parts take the text's depth so they sit on the same layer as the text.
            multiplierLabel.MultiplierX.LocalZ =
                multiplierLabel.MultiplierValue.LocalZ = text.LocalZ;

            multiplierLabel.Enable();
            multiplierLabel.SetAlpha(1);
            multiplierLabel.FadeTo(0.7f);
        }

        /// <summary>
        /// Shows the miss look and hides the label, then shrinks the target and text to 0.7 over
        /// 0.7 s. Here oc fires when the text fade ends.
        /// </summary>
        public void HitByP2(Action oc)
        {
            instance.StopAllTweens();
            active.Disable();
            hit.Disable();
            miss.Enable();
            multiplierLabel.Disable();

            FadeShape(.4f, 0f);
            textFader.Stop();
            var shrink = new Vector3(.7f, .7f, .7f);
            instance.ScaleTo(scale: shrink, time: .7f, easeType: iTween.EaseType.linear);
            text.ScaleTo(scale: shrink, time: .7f, easeType: iTween.EaseType.linear);
            FadeText(time: .7f, to: 0f, onComplete: oc);
        }

        /// <summary>
        /// Nothing blocks a move while the target is shown. Any new point resets the visuals at
        /// once, even during a hit animation.
        /// </summary>
        public void UpdatePosition(Point p)
        {
            // Both axes within 0.00001 count as the same spot, so the target is not reset.
            if (instance.X.RoughlyEquals(p.x, 5) && instance.Y.RoughlyEquals(p.y, 5))
                return;

            instance.StopAllTweens();
            hit.Disable();
            miss.Disable();
            multiplierLabel.Disable();
            active.Enable();
            instance.Position = new Vector3(p.x, p.y, instance.Position.z);
            instance.LocalScale = new Vector3(1, 1, 1);
            // Undoes the float and growth left by a P1 hit.
            text.LocalPosition = textPos;
            text.LocalScale = new Vector3(1, 1, 1);
            text.Enable();
            // Both materials return to full alpha, undoing the hit fades.
            matShape.Material.color = matShape.Material.color.SetA(1);
            matText.Material.color = matText.Material.color.SetA(1);
            UpdateBounds();
        }

        void FadeShape(float time,
                       float to,
                       float? from = null) => shapeFader.Start(time, to, from);

        /// <summary>
        /// Passes onComplete to the fader, which is how HitByP2 learns when its fade has finished.
        /// </summary>
        void FadeText(float time,
                      float to,
                      float? from = null,
                      Action onComplete = null) => textFader.Start(time, to, from, onComplete);

        /// <summary>
        /// Bounds depend only on the current x and y.
        /// </summary>
        void UpdateBounds() => Bounds = boundsProvider.Get(instance.Position.x, instance.Position.y);
    }
}
