/*
 * Groups two alert animators with a foul animation asset so that they are shown, hidden, set and
 * tweened together. Only the asset is disposed here; the two animators are not.
 */
using System;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PlayerFoulAnimator : IDisposable
    {
        private readonly PlayerFoulAnimationScriptAsset _asset;

        public PlayerFoulAnimator(
            PlayerFoulAnimationScriptAsset asset,
            AlertAnimator leftAlertAnimator,
            AlertAnimator rightAlertAnimator)
        {
            _asset = asset;
            
            this.LeftAlertAnimator = leftAlertAnimator;
            this.RightAlertAnimator = rightAlertAnimator;
        }

        public AlertAnimator LeftAlertAnimator { get; private set; }

        public AlertAnimator RightAlertAnimator { get; private set; }
        
        public void Dispose()
        {
            _asset.Dispose();
        }

        public void Hide()
        {
            // All three parts are hidden with 0 as the argument, and Reset below shows them the
            // same way.
            this.LeftAlertAnimator.Hide(0f);
            this.RightAlertAnimator.Hide(0f);

            _asset.Hide(0f);
        }

        public void Reset()
        {
            this.LeftAlertAnimator.Show(0f);
            this.RightAlertAnimator.Show(0f);

            _asset.Show(0f);
        }

        public void SetWarningsRemaining(int foulsRemaining)
        {
            // Sets the count on both sides directly, passing false, rather than tweening as
            // BouncePlayerFoulAlert does.
            this.LeftAlertAnimator.SetValue(foulsRemaining, false);
            this.RightAlertAnimator.SetValue(foulsRemaining, false);
        }

        public void BouncePlayerFoulAlert(float from, int foulsRemaining)
        {
            // Only the left tween carries the completion callback, so when it ends, Hide runs and
            // hides both sides and the asset together.
            this.LeftAlertAnimator.TweenValue(from, foulsRemaining, iTween.EaseType.linear, null, true,
                iTween.LoopType.none, null, null, null, new System.Action(Hide));
            this.RightAlertAnimator.TweenValue(from, foulsRemaining, iTween.EaseType.linear, null, true,
                iTween.LoopType.none, null, null, null, null);
        }
    }
}
