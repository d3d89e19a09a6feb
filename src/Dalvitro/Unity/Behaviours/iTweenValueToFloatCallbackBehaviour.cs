/*
 * Receives iTween value-tween messages and passes each float to onUpdate together with the
 * configured instance. Configure must run before the tween sends updates. On completion it clears
 * its state, runs onComplete once, and destroys itself unless DoNotDestroy is set. That flag is
 * reset, so it spares the component for one completion only.
 */
using System;
using System.Reflection;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours
{
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class iTweenValueToFloatCallbackBehaviour : DalvitroBehaviour
	{
		private IInstance instance;
		private Action onComplete;
		private Action onStart;
		private Action<IInstance, float> onUpdate;

		public bool DoNotDestroy { get; set; }

		public void Configure(IInstance instance, Action<IInstance, float> onUpdate, Action onComplete = null, Action onStart = null)
		{
			this.instance = instance;
			this.onUpdate = onUpdate;
			this.onComplete = onComplete ?? (() => { });
			this.onStart = onStart ?? (() => { });
		}

		#region iTween Callbacks

		[Obfuscation(Feature = "renaming")]
		public void iTween_OnComplete()
		{
			// Cleared before onComplete runs, so a completion handler that calls Configure keeps
			// the state it installs.
			instance = null;
			onUpdate = null;

			if (onComplete != null)
			{
				// The field is nulled before the copy is invoked, so a repeated completion message
				// cannot run the same handler twice.
				Action onCompleteCopy = onComplete;
				onComplete = null;
				onCompleteCopy();
			}

			if (DoNotDestroy)
			{
				DoNotDestroy = false;
				return;
			}

			Destroy(this);
		}

		[Obfuscation(Feature = "renaming")]
		public void iTween_OnUpdate(float value)
		{
			if (onUpdate == null)
				return;

			onUpdate(instance, value);
		}

		[Obfuscation(Feature = "renaming")]
		public void iTween_OnStart()
		{
			if (onStart == null)
				return;

			onStart();
		}

		#endregion iTween Callbacks
	}
}
