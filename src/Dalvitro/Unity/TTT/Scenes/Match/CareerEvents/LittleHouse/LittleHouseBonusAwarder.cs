/*
 * Shows a bonus label that counts down from scenario.Amount by one each second after
 * StartCountdown. While counting, it is recoloured every frame from the elapsed time. Award
 * freezes the count. A nonzero remainder goes to the onBonus callback and the label floats away
 * and fades; at zero the label just shrinks and fades. Pause and Resume freeze both the timer and
 * the per-frame recolouring. After Award, the recolouring is never subscribed again.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleHouseBonusAwarder : IDisposable
    {
        private readonly LittleHouseScenario.BonusData scenario;
        private readonly Label bonusLabel;
        private readonly ReusableTimer timer;
        private bool animated;
        /// <summary>
        /// Remaining bonus: starts at Amount, is lowered by OnTimer and is what Award pays out.
        /// </summary>
        private int current;
        /// <summary>
        /// Seconds since StartCountdown; drives the colour in OnUpdate independently of current.
        /// </summary>
        private float elapsed;
        private bool paused;

        public LittleHouseBonusAwarder(LittleHouseScenario.BonusData scenario, IInstance parent)
        {
            this.scenario = scenario;
            current = scenario.Amount;
            timer = new ReusableTimer();
            bonusLabel = UI.Widgets.Label.Create(
                                                 "LittleHouseBonus",
                                                 TempTranslationsProvider.Get("CommonTranslations.AddXSecondsNoWhiteSpace").Fill(scenario.Amount),
                                                 font: Assets.Fonts.CooperBlackBt,
                                                 fontSize: 22.0f,
                                                 parent: parent,
                                                 zindex: 1.0f + Label.AddZIndexDebugValue(0.1f),
                                                 textAnchor: TextAnchor2.BottomCenter,
                                                 alignment: TextAlignment2.Right,
                                                 overflowX: TextOverflowX.Wrapped,
                                                 strokeSize: 2.2f,
                                                 layer: Layers.Ball);
            bonusLabel.LocalScale = new Vector3(0.04f, 0.04f, 0.04f);
            bonusLabel.LocalScale *= 0.4f * scenario.Scale;
            bonusLabel.Rotation = Vector3.zero.ToQuaternion();
            // Uses the scenario's Y rotation when given, otherwise the parent's rotation y.
            bonusLabel.LocalRotation = bonusLabel.Rotation.eulerAngles.SetY(scenario.Rotation ?? parent.Rotation.y).ToQuaternion();
            bonusLabel.LocalPosition = scenario.Position ?? new Vector3(0.0f, 0.08f, -1.0f);
            // One render queue above the house, so the label is drawn after it.
            bonusLabel.GameObject.AddComponent<TTT.Behaviours.SetRenderQueue>().queue = RenderQueue.LittleHouse + 1;
            bonusLabel.Disable();
            // Runs once with elapsed at 0 so the label gets its starting colour before it is first
            // shown.
            OnUpdate();
            bonusLabel.ResumeAndRender();
        }

        public void Award(Action<int> onBonus)
        {
            if (animated)
                return;
            animated = true;
            // Stopping the timer and recolouring first keeps the shown number and colour fixed
            // while the exit animation plays.
            timer.Stop();
            Context.Eventing.Update -= OnUpdate;
            // An exhausted countdown awards nothing and onBonus is not called.
            if (current == 0)
            {
                AnimateForNoBonus();
                return;
            }
            onBonus(current);
            AnimateForBonus();
        }

        public void Dispose()
        {
            timer.DisposeIfNotNull();
            bonusLabel.DisposeIfNotNull();
            Context.Eventing.Update -= OnUpdate;
        }

        public void Enable()
        {
            bonusLabel.Enable();
        }

        public void Pause()
        {
            if (paused)
                return;
            paused = true;
            timer.Pause();
            Context.Eventing.Update -= OnUpdate;
        }

        public void Resume()
        {
            if (!paused)
                return;
            paused = false;
            timer.Resume();
            if (!animated)
                Context.Eventing.Update += OnUpdate;
        }

        public void StartCountdown()
        {
            bonusLabel.Enable();
            // OnTimer re-arms this one-second timer itself until current reaches 0.
            timer.Start(1.0f, OnTimer);
            elapsed = 0.0f;
            Context.Eventing.Update += OnUpdate;
        }

        private void AnimateForBonus()
        {
            // Detached from the house and squared to world Y rotation, so it drifts independently
            // of it.
            bonusLabel.Parent = null;
            bonusLabel.SetRotationY(0.0f);
            bonusLabel.FadeTo(0.0f, time: 0.8f, onComplete: () => bonusLabel.Destroy());
            bonusLabel.MoveAdd(null, iTween.EaseType.linear, false, null, null, 0.7f, null, 1.5f, -3.0f, iTween.LoopType.none, null);
            bonusLabel.ScaleTo(scale: bonusLabel.LocalScale * 1.5f, time: 0.7f);
        }

        private void AnimateForNoBonus()
        {
            bonusLabel.FadeTo(0.0f, time: 0.8f, onComplete: () => bonusLabel.Destroy());
            bonusLabel.ScaleTo(scale: Vector3.zero, time: 0.7f);
        }

        private void OnTimer()
        {
            // For example, with Amount 3 the ticks show 2, 1, then 0. At 0 the depleted sound
            // plays and the timer is not re-armed.
            current--;
            bonusLabel.Text = TempTranslationsProvider.Get("CommonTranslations.AddXSecondsNoWhiteSpace").Fill(current);
            if (current == 0)
                Sfx.Effects.Depleted().Play();
            else
                timer.Start(1.0f, OnTimer);
        }

        private void OnUpdate()
        {
            elapsed += Time.deltaTime;
            var amount = scenario.Amount;
            // The ratio falls from 1 at the start to 0 when elapsed equals Amount, and goes
            // negative after that.
            var actualRatio = (amount - elapsed) / amount;
            var actualAsRange = actualRatio.UnitScaleToRange(0.0f, 1.4f);
            // Above 0.5, red falls and green stays at 1, then is lowered by 0.3. For example, a
            // value of 0.75 gives r = 0.6 and g = 0.7. At 0.25 it gives r = 1.1 and g = 0.2,
            // shifting from green toward red as time passes.
            var r = actualAsRange > 0.5f ? 1.0f - 2.0f * (actualAsRange - 0.5f) : 1.0f;
            r = r + 0.1f;
            var g = actualAsRange > 0.5f ? 1.0f : 2.0f * actualAsRange;
            g -= 0.3f;
            bonusLabel.Color = new Color(r, g, 0.0f);
        }
    }
}
