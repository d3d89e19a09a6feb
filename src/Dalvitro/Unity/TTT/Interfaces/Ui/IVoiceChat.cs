/*
 * A voice chat widget that fades in and out over a given time.
 */
using Dalvitro.Unity.Widgets;

using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IVoiceChat : IInstance, IDisposable, IHaveGameObject
	{
		void FadeIn(float time);

		void FadeOut(float time);
	}
}
