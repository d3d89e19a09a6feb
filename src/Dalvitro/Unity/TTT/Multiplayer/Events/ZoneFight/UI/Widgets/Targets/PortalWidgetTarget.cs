/*
 * A portal target whose model has sixteen pieces under its scale node, four each named dark,
 * green, light and white, plus a glow. Prepare puts the shared target material on every piece and
 * the glow material on the glow, then hides the model. Display grows it over 0.2 seconds and
 * schedules the portal sound.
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
	public class PortalWidgetTarget : WidgetTarget
	{
		public PortalWidgetTarget(IDisposer disposer) : base(disposer)
		{
		}

		public override void Display(Action oc = null)
		{
			base.Display(oc);
			// The sound call uses soundDelay, the same value as the grow tween's duration.
			Sfx.Effects.Portal().Play(soundDelay);
		}

		public override void Prepare(Action oc = null)
		{
			// Runs first so that targetMaterialis and glowMaterialis exist for the lookups below;
			// it does not call oc.
			base.Prepare(oc);
			target = ZoneFightModels.TargetPortal.Instantiate(null, null, null, null, "Target - Portal").DisposeWith(disposer);
			target.FindChild("portalScale/dark_1").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/dark_2").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/dark_3").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/dark_4").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/green_1").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/green_2").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/green_3").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/green_4").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/light_1").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/light_2").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/light_3").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/light_4").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/white_1").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/white_2").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/white_3").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/white_4").AddMaterial(targetMaterialis);
			target.FindChild("portalScale/portalGlow").AddMaterial(glowMaterialis);
			// Hidden at zero scale until Display runs.
			target.LocalScale = Vector3.zero;
			oc.InvokeIfNotNull();
		}
	}
}
