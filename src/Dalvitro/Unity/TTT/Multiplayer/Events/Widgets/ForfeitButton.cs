/*
 * Shows a forfeit button at the top left of the usable screen and ties it to the native back
 * action. Display and Restore slide it into view and register the back handler, while Hide slides
 * it off the top and unregisters it. The visible flag makes each of these a no-op when repeated
 * and gates clicks, so a tap or back press while hidden does nothing.
 */
using System;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.Widgets
{
	public class ForfeitButton : IForfeitButton
	{
		private readonly INativeBackListener backListener;
		private readonly Graphic button;
		private readonly Action onClick;
		private bool visible;

		private ForfeitButton(IInstance parent, UnityEngine.Material material, INativeBackListener backListener, Action onClick)
		{
			this.backListener = backListener;
			this.onClick = onClick;

			button = Graphic.Create(material, ScorerAtlas.Forfeit, parent: parent, name: "ForfeitButton",
				position: new Point(YScreen.Usable.Left, 0f) + new SPoint(10f, 10f), zOrder: 2f);

			button.MakeClickable(OnClick);
			button.MoveOffScreenTop();
		}

		public static IForfeitButton Create(IInstance parent, UnityEngine.Material material,
			INativeBackListener backListener, Action onClick)
		{
			return new ForfeitButton(parent, material, backListener, onClick);
		}


		public void Display()
		{
			if( visible ) return;
			visible = true;
			button.MoveTo(time: 0.5f, y: (SY)10f);
			backListener.Push(OnClick);
		}


		public void Dispose()
		{
			// EnsureNot is used here rather than Pop because the handler may not be registered,
			// for example after Hide or before a Restore slide finishes.
			backListener.EnsureNot(OnClick);
			button.Dispose();
		}


		public void Hide()
		{
			if( !visible ) return;
			button.StopAllTweens();
			backListener.Pop(OnClick);
			visible = false;
			button.MoveOffScreenTop(time: 0.4f);
		}


		public void Restore()
		{
			if( visible ) return;
			visible = true;
			// Unlike Display, Restore registers the back handler only once the slide-in completes.
			button.MoveTo(time: 0.5f, y: (SY)10f, isLocal: true, onComplete: () =>
			{
				backListener.Push(OnClick);
			});
		}


		private void OnClick()
		{
			if( visible ) onClick();
		}
	}
}
