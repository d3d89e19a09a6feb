/*
 * A health target whose four pieces and glow sit directly under the model root, with no rotation
 * or scale node in their paths. Prepare builds it hidden, and Display grows it and plays the
 * health sound.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using ZoneFightModels = Dalvitro.Unity.TTT.Assets.Models.MiniGames.ZoneFight;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Sfx = Dalvitro.Unity.TTT.Audio.Sfx;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Targets
{
	public class HealthWidgetTarget : WidgetTarget
	{
		public HealthWidgetTarget(IDisposer disposer) : base(disposer)
		{
		}

		public override void Display(Action oc = null)
		{
			base.Display(oc);
			Sfx.Effects.Health().Play(soundDelay);
		}

		public override void Prepare(Action oc = null)
		{
			// Creates targetMaterialis and glowMaterialis before they are applied below.
			base.Prepare(oc);
			target = ZoneFightModels.TargetHealth.Instantiate(null, null, null, null, "Target - Health").DisposeWith(disposer);
			target.FindChild("healthPiece_001").AddMaterial(targetMaterialis);
			target.FindChild("healthPiece_002").AddMaterial(targetMaterialis);
			target.FindChild("healthPiece_003").AddMaterial(targetMaterialis);
			target.FindChild("healthPiece_004").AddMaterial(targetMaterialis);
			target.FindChild("healthGlow").AddMaterial(glowMaterialis);
			// Display scales up from this zero.
			target.LocalScale = Vector3.zero;
			oc.InvokeIfNotNull();
		}
	}
}
