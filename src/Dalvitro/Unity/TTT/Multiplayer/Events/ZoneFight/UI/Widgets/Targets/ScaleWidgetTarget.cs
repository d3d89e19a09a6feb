/*
 * A scale target with one piece and a glow nested under it; Prepare builds it hidden, and Display
 * grows it and plays the scale sound.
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
	public class ScaleWidgetTarget : WidgetTarget
	{
		public ScaleWidgetTarget(IDisposer disposer) : base(disposer)
		{
		}

		public override void Display(Action oc = null)
		{
			base.Display(oc);
			Sfx.Effects.Scale().Play(soundDelay);
		}

		public override void Prepare(Action oc = null)
		{
			// Creates the materials used on the piece and its glow below.
			base.Prepare(oc);
			target = ZoneFightModels.TargetScale.Instantiate(null, null, null, null, "Target - Scale").DisposeWith(disposer);
			target.FindChild("scalePiece").AddMaterial(targetMaterialis);
			// The glow is a child of the piece, so its path goes through scalePiece.
			target.FindChild("scalePiece/scaleGlow").AddMaterial(glowMaterialis);
			target.LocalScale = Vector3.zero;
			oc.InvokeIfNotNull();
		}
	}
}
