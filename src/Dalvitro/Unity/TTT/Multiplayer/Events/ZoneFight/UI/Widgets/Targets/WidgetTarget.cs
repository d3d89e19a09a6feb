/*
 * Base for zone fight target widgets: it holds the disposer, the model instance and two materials,
 * and provides the show and hide scale tweens. Subclasses instantiate their model at zero scale in
 * Prepare, then Display grows it and AnimeOut shrinks it.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Targets
{
	public abstract class WidgetTarget : YObject, IWidgetTarget
	{
		protected readonly IDisposer disposer;
		protected IInstance target;
		protected IMaterialis targetMaterialis;
		protected IMaterialis glowMaterialis;
		/// <summary>
		/// Used both as the delay passed to subclass sound calls and as the duration of the show
		/// and hide tweens.
		/// </summary>
		protected const float soundDelay = 0.2f;

		protected WidgetTarget(IDisposer disposer) : base(disposer)
		{
			this.disposer = disposer;
		}

		public Vector3 LocalPosition { get; set; }

		/// <summary>
		/// Grows the target from the zero scale Prepare leaves it at; AnimeOut shrinks it back.
		/// </summary>
		public virtual void Display(Action oc = null)
		{
			target.ScaleTo(scale: Vector3.one, time: soundDelay, easeType: iTween.EaseType.linear, onComplete: oc);
		}

		public virtual void AnimeOut(Action oc = null)
		{
			// Stopping running tweens first keeps an unfinished grow from competing with the
			// shrink.
			target.StopAllTweens();
			target.ScaleTo(scale: Vector3.zero, time: soundDelay, easeType: iTween.EaseType.linear, onComplete: oc);
		}

		protected override void OnDispose()
		{
			target.DisposeIfNotNull();
		}
		
		public virtual void Prepare(Action oc = null)
		{
		    // Both materials are retained and released with the disposer, so their lifetime
		    // follows it.
		    targetMaterialis = new Materialis(Shaders.SelfIllum, Textures.ZoneFight.Targets).RetainAndReleaseWith(disposer);
		    glowMaterialis = new Materialis(Shaders.AlphaSelfIllum, Textures.ZoneFight.TargetsGlow).RetainAndReleaseWith(disposer);
		}
	}
}
