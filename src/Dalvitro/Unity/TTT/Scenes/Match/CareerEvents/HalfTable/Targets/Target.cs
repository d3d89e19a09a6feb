/*
 * Drives one half-table target. Its circle and shadow share one material and its text uses
 * another, and HalfTableFaders fade both. A caller places the target with ShowAt or FadeInAt, then
 * passes ball positions to TestForHit. A hit fires HitByBall once and blocks further hits until a
 * show or reset allows them again, and the target then animates out. A multiplier of 2 or more
 * appears as a label during the hit animation. Both materials are retained on construction and
 * released in Dispose.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets
{
    public class Target : IDisposable
    {
        private readonly IInstance instance;

        private readonly IMaterialis matShape;
        private readonly IMaterialis matText;
        private readonly Label multiplierLabel;
        private readonly float radius;
        private readonly IInstance text;
        private readonly Vector3 textPos;
        private readonly float textSOut;
        private readonly float textYOut;

        /// <summary>
        /// TestForHit works only while this is true. It is set by ShowAt, FadeInAt and EnsureReady,
        /// and cleared by a hit or at the end of AnimateOut.
        /// </summary>
        private bool allowHits;

        /// <summary>
        /// Starting with an empty lambda lets hitByBall() be invoked with no subscribers.
        /// </summary>
        private Action hitByBall = () => { };
        private int multiplier;

        private readonly HalfTableFader shapeFader;
        private readonly HalfTableFader textFader;


        public Target(float radius, IInstance instance, IInstance text, IInstance circle, IInstance shadow, Label multiplierLabel)
        {
            this.radius = radius;
            this.instance = instance;
            this.text = text;
            this.multiplierLabel = multiplierLabel;

            matShape = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.CareerMode.HalfTable).Retain();
            matText = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.CareerMode.HalfTable).Retain();

            text.Parent = instance;

            circle.Parent = instance;
            shadow.Parent = instance;
            circle.AddMaterial(matShape);
            shadow.AddMaterial(matShape);
            text.AddMaterial(matText);

            // Only the circle is put on the collider layer; the shadow and text are not.
            circle.Layer = Layers.Colliders;

            // The text's starting position is captured so ShowAt and FadeInAt can reset it after
            // AnimateOutForHit has moved it.
            textPos = text.LocalPosition;
            textYOut = radius;
            // The hit animation raises the text by one radius and scales it to 0.8/radius. A large
            // target (0.515) scales to about 1.55, and a small one (0.257) to about 3.11.
            textSOut = 0.8f/radius;

            multiplierLabel.Parent = text;
            multiplierLabel.Disable(0.0f);

            // The target starts disabled until Enable is called.
            instance.Disable(0.0f);

            shapeFader = new HalfTableFader(matShape.Material, "");
            textFader = new HalfTableFader(matText.Material, "");
        }


        public Circle Circle
        {
            get { return new Circle(instance.Position, radius); }
        }


        public event Action HitByBall
        {
            add { hitByBall += value; }
            remove { hitByBall -= value; }
        }


        /// <summary>
        /// Hits stay allowed while the fade runs and are cleared only when the text fade completes,
        /// just before onComplete.
        /// </summary>
        public void AnimateOut(Action onComplete)
        {
            instance.StopAllTweens();

            FadeShape(0.3f, 0.0f);
            FadeText(0.3f, 0.0f, onComplete: () =>
            {
                allowHits = false;
                onComplete();
            });
        }


        /// <summary>
        /// allowHits is left unchanged here because a hit has already cleared it. onComplete is
        /// tied to the 0.7 s move of the text, not to the fades.
        /// </summary>
        public void AnimateOutForHit(Action onComplete)
        {
            instance.StopAllTweens();

            FadeShape(0.4f, 0.0f);

            textFader.Stop();

            float o = textSOut;
            text.ScaleTo(null, new Vector3(o, o, o), 0.7f, iTween.EaseType.linear);
            text.MoveAdd(null, iTween.EaseType.linear, true, null, null, 0.7f, null, textYOut, null, iTween.LoopType.none, onComplete);
            FadeText(0.7f, 0.0f);

            // A multiplier below 2 hides the label. For example, 3 shows "3x", which fades from
            // full alpha to zero over 0.7 s.
            if (multiplier < 2)
            {
                multiplierLabel.Text = string.Empty;
                multiplierLabel.Disable(0);
                return;
            }

            multiplierLabel.Text = string.Format("{0}x", multiplier);
            multiplierLabel.Enable();
            multiplierLabel.SetAlpha(1);
            multiplierLabel.FadeTo(0, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.7f);
        }


        public void Dispose()
        {
            multiplierLabel.DisposeIfNotNull();
            matShape.ReleaseIfNotNull();
            matText.ReleaseIfNotNull();
            shapeFader.DisposeIfNotNull();
            textFader.DisposeIfNotNull();
        }


        public void Enable()
        {
            instance.Enable(0.0f);
        }


        /// <summary>
        /// Restores full alpha, unit text scale and hit testing without moving the target.
        /// </summary>
        public void EnsureReady()
        {
            instance.StopAllTweens();
            matShape.Material.color = matShape.Material.color.SetA(1.0f);
            matText.Material.color = matText.Material.color.SetA(1.0f);
            text.LocalScale = Vector3.one;
            allowHits = true;
        }


        /// <summary>
        /// Both parts fade from 0 to 1 over 0.4 s, but hits are allowed at once rather than after
        /// the fade.
        /// </summary>
        public void FadeInAt(float x, float y)
        {
            instance.LocalPosition = new Vector3(x, y, instance.LocalPosition.z);
            text.LocalPosition = textPos;
            text.LocalScale = new Vector3(1, 1, 1);

            FadeShape(0.4f, 1.0f, 0);
            FadeText(0.4f, 1.0f, 0);
            allowHits = true;
        }


        /// <summary>
        /// Hide makes the target invisible but leaves allowHits as it was.
        /// </summary>
        public void Hide()
        {
            instance.StopAllTweens();
            matShape.Material.color = matShape.Material.color.SetA(0.0f);
            matText.Material.color = matText.Material.color.SetA(0.0f);
            multiplierLabel.Disable();
        }


        public void SetMultiplier(int multiplier)
        {
            this.multiplier = multiplier;
        }


        public void ShowAt(float x, float y)
        {
            instance.LocalPosition = new Vector3(x, y, instance.LocalPosition.z);
            text.LocalPosition = textPos;
            text.LocalScale = new Vector3(1, 1, 1);

            matShape.Material.color = matShape.Material.color.SetA(1.0f);
            matText.Material.color = matText.Material.color.SetA(1.0f);

            allowHits = true;
        }


        public bool TestForHit(Vector3 bp)
        {
            if (!allowHits) return false;

            // The ball's z is replaced with the target's z, so only the x/y offset in the target's
            // plane counts. A hit registers within 110% of the radius; for a large target that is
            // 0.5665.
            float d = (instance.Position - bp.SetZ(instance.Z)).magnitude;

            if (d <= radius*1.1f)
            {
                allowHits = false;
                hitByBall();
                return true;
            }

            return false;
        }


        public Vector3 TransformLocalPositionToWorld(Vector2 lp)
        {
            // The point is treated as relative to the parent's transform, the same space that
            // ShowAt and FadeInAt positions use.
            return instance.GameObject.transform.parent.TransformPoint(lp);
        }


        private void FadeShape(float time, float to, float? from = null)
        {
            shapeFader.Start(time, to, from, null);
        }


        private void FadeText(float time, float to, float? from = null, Action onComplete = null)
        {
            textFader.Start(time, to, from, onComplete);
        }
    }
}
