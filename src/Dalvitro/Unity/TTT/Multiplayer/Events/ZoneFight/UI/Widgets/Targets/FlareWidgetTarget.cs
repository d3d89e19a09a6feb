/*
 * A flare target: Prepare builds the model from four pieces and a glow under its rotation node,
 * all at zero scale, and Display grows it and schedules the flare sound.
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
	public class FlareWidgetTarget : WidgetTarget
	{
		public FlareWidgetTarget(IDisposer disposer) : base(disposer)
		{
		}

		public override void Display(Action oc = null)
		{
			base.Display(oc);
			Sfx.Effects.Flare().Play(soundDelay);
		}

		public override void Prepare(Action oc = null)
		{
			// Creates the shared materials used just below; oc is not called there and runs only
			// at the end.
			base.Prepare(oc);
			target = ZoneFightModels.TargetFlare.Instantiate(null, null, null, null, "Target - Flare").DisposeWith(disposer);
			target.FindChild("flareRot/flarePiece_001").AddMaterial(targetMaterialis);
			target.FindChild("flareRot/flarePiece_002").AddMaterial(targetMaterialis);
			target.FindChild("flareRot/flarePiece_003").AddMaterial(targetMaterialis);
			target.FindChild("flareRot/flarePiece_004").AddMaterial(targetMaterialis);
			// The glow takes the alpha glow material, unlike the pieces.
			target.FindChild("flareRot/flareGlow").AddMaterial(glowMaterialis);
			target.LocalScale = Vector3.zero;
			oc.InvokeIfNotNull();
		}
	}
}
