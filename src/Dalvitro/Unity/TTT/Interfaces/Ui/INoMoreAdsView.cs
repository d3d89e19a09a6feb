/*
 * A disposable view placed and resized at the bottom of an overlay.
 */
using Dalvitro.Unity.Ui.Orthographic;

using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface INoMoreAdsView : IView, IDisposable
	{
		void PlaceAndResizeAtBottomOfParent(IOverlay overlayParent, float yOffset);
	}
}
