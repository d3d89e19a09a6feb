/*
 * Builds a card view showing the DartsOfFury texture on a centered quad near the left of the
 * screen, and slides it sideways with tweens. Binding the quad through Layers.Bind attaches a
 * handler that plays tap feedback and calls the flip callback. Dispose releases the card material
 * built here.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LollipopCard : CardView, ILollipopCard, IDisposable
    {
        private readonly CardMaterial contentBitmap;
        private readonly Action flipCallback;

        public LollipopCard(View parent, Action flipCallback)
        {
            this.flipCallback = flipCallback;

            GameObject = new GameObject("DartsOfFury");
            Parent = parent;

            contentBitmap = new CardMaterialBuilder(
                    GameAssets.Shaders.Card,
                    GameAssets.Textures.Cards.DartsOfFury,
                    null)
                .Build();

            var name = "DoF";
            Layers.Bind(
                QuadFactory.Create(contentBitmap.Material, Layouts.Card, Anchor.Center, name,
                    depth: 0f, parent: this, scale: 1f, flags: QuadFlags.None, alpha: 1f),
                OnBind);

            // The x position is the screen's left edge plus 20 scaled units, and y is 14 scaled
            // units; both are converted to pixels first.
            Position = ScreenPoint.ToVector(new ScreenPoint(
                ScreenLayout.Left + (float)ScaledWidth.ToPixels(ScaledWidth.FromUnits(20f)),
                (float)ScaledHeight.ToPixels(ScaledHeight.FromUnits(14f))));
            OpacityMultiplier = 1f;
        }

        public void AnimateUp()
        {
            // Moves the card over 0.7 seconds to 200 scaled units short of the screen's full
            // width. AnimateIn returns it to the 20-unit left position.
            ViewTween.MoveTo(this, easeType: iTween.EaseType.easeOutQuad, time: 0.7f,
                x: ScreenLayout.Size.Width - (float)ScaledWidth.ToPixels(ScaledWidth.FromUnits(200f)));
        }

        public void AnimateIn(Action onComplete = null)
        {
            ViewTween.MoveTo(this, easeType: iTween.EaseType.linear, time: 0.4f,
                x: ScreenLayout.Left + (float)ScaledWidth.ToPixels(ScaledWidth.FromUnits(20f)),
                onComplete: onComplete);
        }

        public override void Dispose()
        {
            Releasable.Release<CardMaterial>(contentBitmap);
        }

        private void OnBind()
        {
            App.Feedback.Tap();
            Callbacks.SafeInvoke(flipCallback);
        }
    }
}
