/*
 * A poison target built from a frame, purple pieces and a glow at the model root. Prepare gives
 * them the shared materials and keeps the model hidden until Display grows it and plays the poison
 * sound.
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
	public class PoisonWidgetTarget : WidgetTarget
	{
		public PoisonWidgetTarget(IDisposer disposer) : base(disposer)
		{
		}

		public override void Display(Action oc = null)
		{
			base.Display(oc);
			Sfx.Effects.Poison().Play(soundDelay);
		}

		public override void Prepare(Action oc = null)
		{
			// Creates the materials that the lookups below apply; oc waits until the end.
			base.Prepare(oc);
			target = ZoneFightModels.TargetPoison.Instantiate(null, null, null, null, "Target - Poison").DisposeWith(disposer);
			target.FindChild("poisonFrame").AddMaterial(targetMaterialis);
			target.FindChild("poisonPurple_001").AddMaterial(targetMaterialis);
			target.FindChild("poisonPurple_002").AddMaterial(targetMaterialis);
			target.FindChild("poisonPurple_003").AddMaterial(targetMaterialis);
			target.FindChild("poisonPurple_001").AddMaterial(targetMaterialis);
			target.FindChild("poisonPurple_002").AddMaterial(targetMaterialis);
			target.FindChild("poisonPurple_003").AddMaterial(targetMaterialis);
			// Only the glow uses the alpha glow material; the frame and purple pieces share the
			// target material.
			target.FindChild("poisonGlow").AddMaterial(glowMaterialis);
			target.LocalScale = Vector3.zero;
			oc.InvokeIfNotNull();
		}
	}
}
