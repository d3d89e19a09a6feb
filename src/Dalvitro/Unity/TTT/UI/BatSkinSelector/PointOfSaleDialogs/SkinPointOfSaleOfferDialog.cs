/*
 * Builds a slide-in purchase offer for a locked bat skin. The constructor assembles a panel off
 * its resting spot with a title, body text, lock icon, a rotating bat preview, and either a price
 * tag or a buy label, each wired to OnAccept. Show adds the caller's callbacks, registers
 * OnDecline with the back listener and slides the panel in, enabling input only when the tween
 * ends. CloseAndDispose slides the panel away and HideAndDispose fades it; both finish in Dispose.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector.PointOfSaleDialogs
{
	public class SkinPointOfSaleOfferDialog : IPointOfSaleOfferDialog
	{
		
		private readonly INativeBackListener backListener;
		private readonly IInstance instance;
		private readonly IMaterialis materialis;
		private readonly Panel panel;
		private readonly IBatSkinSelectorTranslations translations;
		private readonly SkinPointOfSaleOfferDialogVM vm;
		/// <summary>
		/// Both start as empty delegates so invoking them never hits null. Show appends with +=, so
		/// a second Show call adds a second subscriber rather than replacing the first.
		/// </summary>
		private Action onAccept = delegate { };
		private Action onDecline = delegate { };
		private RotatingBat rotatingBat;

		public SkinPointOfSaleOfferDialog(
			SkinPointOfSaleOfferDialogVM vm,
			float zOrder,
			int batIndex,
			IBatSkinSelectorTranslations translations,
			INativeBackListener backListener,
			Layer layer = null
		)
		{
			this.vm = vm;
			this.translations = translations;
			this.backListener = backListener;

			instance = new OverlayGroup("SkinPointOfSaleOfferDialog", position: new PPoint(0, 0), zOrder: zOrder);
			// The panel starts a full screen height away on y; Show tweens it to y 140 and
			// CloseAndDispose to YScreen.height.
			panel = instance.AddVerticalRedBlackPanel(0.35f, false, 18, 11, position: new Point((SX)160, -YScreen.height));
			panel.AddCloseButton(panel.Material, OnDecline, position: new SPoint(593, -23));
			// Retained here and released in Dispose; CreateIconGraphic draws with this material,
			// so it must exist first.
			materialis = new Materialis(AssetRepo.Instance.Shaders.AlphaSelfIllumAlphaCombine, AssetRepo.Instance.Textures.Atlases.BatSkinSelector).Retain();

			CreateTitle(translations.SkinLockedTitle.Text);
			CreateBody(translations.SkinLockedBody.Text);
			CreateIconGraphic();
			if (vm.HasPrice)
				CreatePriceTag(vm.DisplayPrice, vm.DisplayCcyCode);
			else
				CreateBuy();
			// The bat is built last and only started in Show.
			CreateBatRotation(batIndex, layer);
		}

		public void CloseAndDispose()
		{
			// Input stays disabled through the slide-out; nothing here re-enables it before
			// Dispose runs.
			Context.Input.Disable();
			panel.MoveTo(null, iTween.EaseType.linear, true, y: YScreen.height, time: 0.4f, onComplete: Dispose);
			Effects.OptionsOverlayClose().Play();
		}

		public void Dispose()
		{
			// Removes OnDecline from the back listener on disposal paths where neither OnAccept
			// nor OnDecline has already popped it.
			backListener.EnsureNot(OnDecline);
			materialis.Release();
			instance.DisposeIfNotNull();

			rotatingBat.DisposeIfNotNull();
		}

		public void HideAndDispose()
		{
			Context.Input.Disable();
			panel.FadeTo(0f, time: 0.2f, onComplete: Dispose);
		}

		public void Show(Action onAccept, Action onDecline)
		{
			Context.Input.Disable();
			this.onAccept += onAccept;
			this.onDecline += onDecline;
			backListener.Push(OnDecline);
			// Input comes back only when the slide finishes, so taps during the animation are
			// ignored.
			panel.MoveTo(null, iTween.EaseType.linear, true, y: (SY)140f, time: 0.4f, onComplete: Context.Input.Enable);
			Effects.SkinSelect().Play();

			rotatingBat.Start();
		}

		private void CreateBatRotation(int batIndex, Layer layer)
		{
			rotatingBat = new RotatingBat(batIndex, panel, position: new SPoint(110, 178), size: new SSize(210, 240), skinIndex: vm.SkinId, layer: layer ?? Layers.BatSelector);
		}

		private void CreateBody(string body)
		{
			Label.Create("Body", body, font: Fonts.BradleyHandBold, fontSize: (SX)30, parent: panel, position: new SPoint(422, 190), zindex: 2f + Label.AddZIndexDebugValue(.1f), width: (SX)407);
		}

		private void CreateBuy()
		{
			var desc = Label.Create("Buy button", translations.BuyNow.Text, Styles.TitleBlue, parent: panel, fontSize: (SX)57, position: new SPoint(422, 326), zindex: 2f + Label.AddZIndexDebugValue(.1f), width: (SX)420, leading: (SX)3.42f);
			desc.MakeClickable(OnAccept);
		}

		private void CreateIconGraphic()
		{
			panel.AddGraphic(materialis.Material, BatSkinSelectorAtlas.LockedIcon, position: new SPoint(421, -50), zOrder: 2, name: "Icon", pivot: GuiPivotPoints.TopLeft);
		}

		private void CreatePriceTag(string price, string ccyCode)
		{
			var priceContainer = new OverlayGroup("Price Container", parent:panel);

			// With a resolved symbol S and price 4.99 the label reads "S 4.99". Without a symbol,
			// the raw code becomes a smaller second label 8 units right of the price.
			var code = CurrencySymbolResolver.FromCcy(ccyCode);
			var hasCurrencySymbol = code != null;

			if(hasCurrencySymbol)
				price = "{0} {1}".Fill(code, price);

			var p = Label.Create("Price Value", price, Styles.TitleBlue,
				parent: priceContainer,
				fontSize: (SX)57,
				position: null,
				zindex: 2f + Label.AddZIndexDebugValue(.1f),
				width: (SX)200,
				leading: (SX)3.42f);
			Label priceCcy=null;
			if(!hasCurrencySymbol)
				priceCcy = Label.Create("Price Currency", ccyCode, Styles.TitleBlue,
					parent: priceContainer,
					position: new Point(p.Size.Width+(SX)8f, -(SY)1f),
					fontSize: (SX)38,
					leading: (SX)2.432f,
					zindex: 2f + Label.AddZIndexDebugValue(.1f));

			// The hit area spans both labels' width plus 50, and the taller label's height plus
			// 10.
			priceContainer.AddClickablePlane(OnAccept, new SPoint(81, -21), new Size(p.Size.Width+(priceCcy?.Size.Width ?? 0)+(SX)50, (SY)Math.Max(p.Size.Height, priceCcy?.Size.Height ?? 0)+(SY)10), zOrder: 3, name: "Clickable Area");

			var priceWidth = p.Size.Width+(priceCcy?.Size.Width ?? 0);
			// Centres the combined width in a 417-wide band starting at x 202. For example, a
			// width of 150 gives 202 + 267/2 = 335.5.
			priceContainer.LocalPosition = new Point((SX)202 + ((SX)417-priceWidth)/2, (SY)322);
		}

		private void CreateTitle(string title)
		{
			Label.Create("Title", title, font: Fonts.CooperBlackBt, fontSize: (SX)40, parent: panel, position: new SPoint(422, 95), zindex: 2f + Label.AddZIndexDebugValue(.1f), width: (SX)390, leading: (SX)4);
		}

		private void OnAccept()
		{
			Context.Input.Disable();
			// Popping before the callback stops the back button from routing to this dialog again.
			backListener.Pop(OnDecline);
			onAccept();
		}

		private void OnDecline()
		{
			Context.Input.Disable();
			backListener.Pop(OnDecline);
			onDecline();
		}
	}
}
