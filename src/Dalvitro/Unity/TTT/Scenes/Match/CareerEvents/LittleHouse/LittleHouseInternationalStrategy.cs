/*
 * Applies the international rules for a little house scenario. A bonus awarder starts counting
 * down when play begins and pays its bonus through onBonus when the house is entered. Each little
 * dude hit costs a fixed two seconds through onPenalty and shows a floating red label. Pause,
 * resume and pre-countdown calls are passed straight to the awarder.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
	public class LittleHouseInternationalStrategy : ILittleHouseStrategy
	{
		readonly LittleHouseBonusAwarder bonusAwarder;
        readonly Action<int> onBonus;
        readonly Action<int> onPenalty;

		public LittleHouseInternationalStrategy(LittleHouseScenario.BonusData bonus, IInstance house, Action<int> onBonus, Action<int> onPenalty)
		{
			this.onBonus = onBonus;
			this.onPenalty = onPenalty;
			// A default BonusData is used when the scenario gives none, so the awarder always has
			// bonus data.
			bonusAwarder = new LittleHouseBonusAwarder(bonus ?? new LittleHouseScenario.BonusData(9), house);
		}

        public void Begin()
        {
            bonusAwarder.StartCountdown();
        }

        public void Dispose()
        {}

        public void HouseEntered()
		{
            bonusAwarder.Award(onBonus);
        }

        public void LittleDudeHit(LittleDude dude)
        {
            // The penalty is passed as a positive amount and the receiver does the subtraction.
            // The label shows it as "- 2s".
            const int penalty = 2;
            onPenalty(penalty);
            var instance = dude.Instance;
            var label = Label.Create("LittleDudePenalty", "- {0}s".Fill(penalty), null,
                                     Assets.Fonts.CooperBlackBt, 22f, null,
                                     (Point)instance.Position.SetY(y => y + 0.6f), null, 1 + Label.AddZIndexDebugValue(0.1f),
                                     null, "b70000".FromHex(), null, 245.38f, null,
                                     TextAnchor2.BottomCenter, TextAlignment2.Center, TextOverflowX.Wrapped,
                                     null, null, null, 2.2f);
            // The scale goes to 0.04, then times 0.4 to 0.016, and ScaleTo later grows it 1.5
            // times to 0.024 over one second.
            label.LocalScale = new UnityEngine.Vector3(0.04f, 0.04f, 0.04f);
            label.LocalRotation = Vector3.zero.ToQuaternion();
            label.LocalScale *= 0.4f;
            // Copies the dude's yaw onto the label.
            label.Rotation = label.Rotation.eulerAngles.SetY(instance.Rotation.eulerAngles.y).ToQuaternion();
            // Two above the little house queue, so the label draws after anything at that queue
            // value.
            label.GameObject.AddComponent<TTT.Behaviours.SetRenderQueue>().queue = RenderQueue.LittleHouse + 2;
            // The label stays suspended while the tweens are set up and the dude topples, and is
            // resumed at the end. The 1.1 second fade outlasts the one-second move and scale, and
            // the fade's completion destroys the label.
            label.Suspend();
            label.FadeTo(0, easeType: iTween.EaseType.linear, time: 1.1f, onComplete: () =>
            {
                label.Destroy(0);
            });
            label.MoveAdd(null, iTween.EaseType.linear, true, null, null, 1f);
            label.ScaleTo(null, label.LocalScale * 1.5f, time: 1, easeType: iTween.EaseType.linear);
            dude.StopAnimation();
            dude.Topple();
            label.ResumeAndRender();
        }

        public void Pause()
        {
			bonusAwarder.Pause();
        }

        public void PreCountDown()
        {
			bonusAwarder.Enable();
        }

        public void Resume()
        {
			bonusAwarder.Resume();
        }
	}
}
