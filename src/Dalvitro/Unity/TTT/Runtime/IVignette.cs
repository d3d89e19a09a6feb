/*
 * Contract for starting a vignette towards a value, with an optional completion callback.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IVignette<T> where T : QHF
	{
		IVignetteTween<T> Play(float value, Action onComplete = null);
	}
}
