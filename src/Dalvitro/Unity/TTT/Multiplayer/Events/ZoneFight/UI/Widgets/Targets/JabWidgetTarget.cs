/*
 * A jab target with two pieces and a glow under its scale node, shown with one of several jab
 * sounds.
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
	public class JabWidgetTarget : WidgetTarget
	{
		public JabWidgetTarget(IDisposer disposer) : base(disposer)
		{
		}

		public override void Display(Action oc = null)
		{
			base.Display(oc);
			// The int overload of Random.Range excludes its maximum, so the sound index is 1, 2 or
			// 3, picked anew on each Display.
			Sfx.Effects.Jab(UnityEngine.Random.Range(1, 4)).Play(soundDelay);
		}

		public override void Prepare(Action oc = null)
		{
			// Supplies the materials used below.
			base.Prepare(oc);
			target = ZoneFightModels.TargetJab.Instantiate(null, null, null, null, "Target - Jab").DisposeWith(disposer);
			target.FindChild("jabScale/jabPiece_0").AddMaterial(targetMaterialis);
			target.FindChild("jabScale/jabPiece_1").AddMaterial(targetMaterialis);
			target.FindChild("jabScale/jabGlow").AddMaterial(glowMaterialis);
			target.LocalScale = Vector3.zero;
			oc.InvokeIfNotNull();
		}
	}
}
