/*
 * A freeze target with eight pieces under its rotation node; Prepare builds it hidden, and Display
 * grows it and plays the freeze sound.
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
	public class FreezeWidgetTarget : WidgetTarget
	{
		public FreezeWidgetTarget(IDisposer disposer) : base(disposer)
		{
		}

		public override void Display(Action oc = null)
		{
			base.Display(oc);
			Sfx.Effects.Freeze().Play(soundDelay);
		}

		public override void Prepare(Action oc = null)
		{
			// Must come before the lookups below, which use the materials it creates.
			base.Prepare(oc);
			target = ZoneFightModels.TargetFreeze.Instantiate(null, null, null, null, "Target - Freeze").DisposeWith(disposer);
			target.FindChild("freezeRot/freezePiece_001").AddMaterial(targetMaterialis);
			target.FindChild("freezeRot/freezePiece_002").AddMaterial(targetMaterialis);
			target.FindChild("freezeRot/freezePiece_003").AddMaterial(targetMaterialis);
			target.FindChild("freezeRot/freezePiece_004").AddMaterial(targetMaterialis);
			target.FindChild("freezeRot/freezePiece_005").AddMaterial(targetMaterialis);
			target.FindChild("freezeRot/freezePiece_006").AddMaterial(targetMaterialis);
			target.FindChild("freezeRot/freezePiece_007").AddMaterial(targetMaterialis);
			target.FindChild("freezeRot/freezePiece_008").AddMaterial(targetMaterialis);
			// The glow is found nested under piece four rather than directly under the rotation
			// node, so this path must change if that piece is renamed or moved in the model.
			target.FindChild("freezeRot/freezePiece_004/freezeGlow").AddMaterial(glowMaterialis);
			// Zero scale keeps it hidden until Display tweens it up over 0.2 seconds.
			target.LocalScale = Vector3.zero;
			oc.InvokeIfNotNull();
		}
	}
}
