/*
 * A facepunch target whose model gets the shared target and glow materials and which plays its
 * punch sound when shown. Prepare must run before Display. Here base.Prepare creates the two
 * materials, then this override instantiates the model, ties it to the disposer, applies the
 * materials to each part, zeroes the scale and calls the callback. Display reuses the base grow
 * tween and adds the sound.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using ZoneFightModels = Dalvitro.Unity.TTT.Assets.Models.MiniGames.ZoneFight;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Sfx = Dalvitro.Unity.TTT.Audio.Sfx;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Targets
{
	public class FacepunchWidgetTarget : WidgetTarget
	{
		public FacepunchWidgetTarget(IDisposer disposer) : base(disposer)
		{
		}

		public override void Display(Action oc = null)
		{
			base.Display(oc);
			// soundDelay is the same 0.2 that serves as the base grow tween's duration.
			Sfx.Effects.FacePunch().Play(soundDelay);
		}

		public override void Prepare(Action oc = null)
		{
			// Runs first because the lines below read targetMaterialis and glowMaterialis, which
			// it creates; it does not call oc, which is invoked at the end instead.
			base.Prepare(oc);
			target = ZoneFightModels.TargetFacepunch.Instantiate(null, null, null, null, "Target - Facepunch").DisposeWith(disposer);
			target.FindChild("facepunchRot/facepunchPiece_001").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_002").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_003").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_004").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_005").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_006").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_007").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_008").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_009").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_010").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_011").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_012").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_013").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_014").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_015").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchPiece_016").AddMaterial(targetMaterialis);
			target.FindChild("facepunchRot/facepunchGlow").AddMaterial(glowMaterialis);
			// Zero scale hides the model until Display tweens it to one.
			target.LocalScale = Vector3.zero;
			oc.InvokeIfNotNull();
		}
	}
}
