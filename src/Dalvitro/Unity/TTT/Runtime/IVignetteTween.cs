/*
 * Handle on a running vignette tween: subscribe to its T updates or cancel it.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IVignetteTween<T> where T : QHF
	{
		CBB Subscribe(Action<T> handler);
		void Cancel();
	}
}
