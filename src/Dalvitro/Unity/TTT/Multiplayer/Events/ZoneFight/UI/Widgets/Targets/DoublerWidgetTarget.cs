/*
 * A doubler target whose own texture scrolls while it is shown. Prepare builds the model with a
 * doubler material and a glow material instead of calling the base Prepare. Display grows the
 * model, plays its sound and subscribes to per-frame updates, and each update moves the texture
 * offset until disposal unsubscribes.
 */
using System;
using System.Linq;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using ZoneFightModels = Dalvitro.Unity.TTT.Assets.Models.MiniGames.ZoneFight;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Sfx = Dalvitro.Unity.TTT.Audio.Sfx;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Targets
{
	public class DoublerWidgetTarget : WidgetTarget
	{
		private const float speed = 1f;
		private readonly Range2 limit;
		private float currentOffset;
		private IMaterialis materialis;

		public DoublerWidgetTarget(IDisposer disposer) : base(disposer)
		{
			limit = new Range2(0, 1);
			currentOffset = limit.Min;
		}

		public override void Display(Action oc = null)
		{
			base.Display(oc);
			SubscribeToUpdate();
			Sfx.Effects.Doubler().Play(soundDelay);
		}

		public override void Prepare(Action oc = null)
		{
		    // Assigns the inherited glow field here because base.Prepare is not called;
		    // targetMaterialis stays unset for this target.
		    glowMaterialis = new Materialis(Shaders.AlphaSelfIllum, Textures.ZoneFight.TargetsGlow).RetainAndReleaseWith(disposer);
			materialis = new Materialis(Shaders.SelfIllum, Textures.ZoneFight.Doubler).RetainAndReleaseWith(disposer);
			target = ZoneFightModels.TargetDoubler.Instantiate(null, null, null, null, "Target - Doubler").DisposeWith(disposer);
			target.FindChild("doublerPiece").AddMaterial(materialis);
			target.FindChild("doublerPiece/doublerGlow").AddMaterial(glowMaterialis);
			target.LocalScale = Vector3.zero;
			oc.InvokeIfNotNull();
		}

		protected override void OnDispose()
		{
			base.OnDispose();
			UnsubscribeFromUpdate();
		}

		protected override void OnUpdate()
		{
			base.OnUpdate();
			// The offset rises by speed per second, about 0.0167 per frame at 60 frames per
			// second, so it reaches 1 after about one second.
			currentOffset += Time.deltaTime * speed;
			if(currentOffset >= limit.Max)
			{
				// Snaps back to 0 rather than keeping the overshoot, so each cycle restarts at
				// offset 0.
				currentOffset = limit.Min;
			}
			materialis.MainTextureOffset = new Vector2(0, currentOffset);
		}
	}
}
