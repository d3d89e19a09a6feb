/*
 * Wraps an overlay group that holds a value label and an "x" label, so a target's multiplier can
 * be shown, hidden, set to an alpha or faded as one unit. Enable and Disable switch both labels
 * and the group together, each with a 0 argument. Dispose passes only the group to its Dispose.
 */
using System;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using TweenExtensions = Dalvitro.Unity.Extensions.InstanceExtensionsFor_iTween;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets
{
    /// <summary>
    /// Multiplier values for some targets
    /// </summary>
    public sealed class Multiplier :IDisposable
    {
        private readonly OverlayGroup group;

        public Label MultiplierX { get; private set; }
        public Label MultiplierValue { get; private set; }

        public Multiplier(OverlayGroup group, Label multiplierX, Label multiplierValue)
        {
            this.group = group;
            MultiplierX = multiplierX;
            MultiplierValue = multiplierValue;
        }

        public void Dispose()
        {
            group.Dispose();
        }

        public void Disable()
        {
            MultiplierX.Disable(0.0f);
            MultiplierValue.Disable(0.0f);
            group.Disable(0.0f);
        }

        public void Enable()
        {
            MultiplierX.Enable(0.0f);
            MultiplierValue.Enable(0.0f);
            group.Enable(0.0f);
        }

        public void SetAlpha(int i)
        {
            TweenExtensions.SetAlpha(MultiplierX, i);
            TweenExtensions.SetAlpha(MultiplierValue, i);
        }

        public void FadeTo(float time, int alpha = 0)
        {
            // Only the "x" label's tween calls Disable when it finishes, and that switches off
            // both labels and the group. The value label just fades alongside it.
            TweenExtensions.FadeTo(MultiplierX, alpha, time: time, onComplete: Disable);            
            TweenExtensions.FadeTo(MultiplierValue, alpha, time: time);
        }
    }
}
