/*
 * Zone-fight target widget with a settable local position and callback-driven animations. It
 * declares Dispose itself rather than inheriting IDisposable.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Targets
{
	public interface IWidgetTarget
	{
		Vector3 LocalPosition { get; set; }

		void AnimeOut(Action oc = null);

		void Display(Action oc = null);

		void Prepare(Action oc = null);

		void Dispose();
	}
}
