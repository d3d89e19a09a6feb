/*
 * Builds a modal trophies-won dialog from a view model, slides it onto the screen, and slides it
 * off again. OnPrepare retains two materials and creates the overlay group, panel, title,
 * reputation summary, continue button, one row per model row and the game-services icon, in that
 * order. It then parks the group at minus the panel height. OnDisplay fades in a modal backdrop
 * and moves the group to the model's Y. AnimateOut fades that backdrop and moves the group to the
 * screen height. OnDispose releases everything OnPrepare and OnDisplay created.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Sprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.TrophiesWon
{
public class TrophiesWonView : View<TrophiesWonPresenter>, ITrophiesWon, ITrophiesWonPresentable
{
	private readonly IGameServicesTrophiesWonIcon gameServicesIcon;
	private readonly ITrophiesWonTranslations translation;
	private readonly TrophiesWonViewModel model;
	/// <summary>
	/// Set only in OnDisplay, so AnimateOut relies on OnDisplay having run first.
	/// </summary>
	private Fade.IModalToken fadeToken;
	private IInstance instance;
	private Panel panel;
	private TrophiesWonRowView[] rows;
	/// <summary>
	/// Both materials are retained in OnPrepare and released in OnDispose.
	/// </summary>
	private IMaterialis trophiesMaterial;
	private IMaterialis trophiesWonMaterial;

	public TrophiesWonView(TrophiesWonPresenter presenter, TrophiesWonViewModel model, IGameServicesTrophiesWonIcon gameServicesIcon, ITrophiesWonTranslations translation)
	: base(presenter)
	{
		this.model = model;
		this.gameServicesIcon = gameServicesIcon;
		this.translation = translation;
		presenter.View = this;
		// The back button and the continue label both call RequestContinue.
		RegisterBackButtonAction(presenter.RequestContinue);
	}

	public void AnimateOut(Action oc)
	{
		DisableInput();
		// Stops a back press during the exit from requesting continue a second time.
		DeregisterBackButtonAction();
		fadeToken.FadeOutAndDispose(0, 0.4f);
		Effects.OptionsOverlayClose().Play(0);
		gameServicesIcon.AnimateOut();

		// The 0.4 second move matches the fade; input and the callback resume only once the move
		// completes.
		instance.MoveTo(y: Lanrimex.Unity.Core.YScreen.height, time: 0.4f, onComplete: () =>
		{
			EnableInput();
			oc();
		});
	}

	private void CreateContinueButton()
	{
		string id = "ContinueButton";
		string text = translation.Continue.Text;
		Style style = Styles.TitleBlue;
		float size = (SX)72f;
		IInstance parent = instance;
		float buttonPadding = (SX)4.32f;
		const float shrinkTo = 5;
		// The y comes from the row count, e.g. 209 for one row and 407 for six.
		SPoint position = new SPoint(420, model.ContinueButtonY);

		Label.Create(id, text, style, fontSize: size, parent: parent, position: position,
					 zindex: 5 + Label.AddZIndexDebugValue(), width: (SX)280f, minSize: shrinkTo, padding: buttonPadding)
			 .MakeClickableWithAnimation(presenter.RequestContinue);
	}

	private Panel CreatePanel()
	{
		// The height grows with the row count, from 9 for one row to 15 for six.
		return Panel.CreateBlack(new SPoint(0, 0), 23, model.PanelHeight, instance);
	}

	private void CreateReputation()
	{
		float summaryY = model.SummaryY;
		Sprite sprite = TrophiesWonAtlas.R;
		// The icon sits 23 and the reputation text 52 below the summary Y, so both move together
		// as the row count changes.
		Material material = trophiesWonMaterial.Material;

		Graphic.Create(
			material, sprite, name: "ReputationGraphic", position: new SPoint(167, summaryY + 23), zOrder: 5, parent: panel);

		Label.Create("ReputationText", model.Reputation, font: Fonts.CooperBlackBt, parent: panel, fontSize: (SX)40f,
					 position: new SPoint(267, summaryY + 52), zindex: 5 + Label.AddZIndexDebugValue(),
					 color: Color.white, width: (SX)140f, padding: (SX)4f);
	}

	private void CreateRows()
	{
		// Hands the shared material to the row type; it must run before any row is constructed.
		TrophiesWonRowView.Initialise(trophiesMaterial);

		rows = new TrophiesWonRowView[model.Rows.Length];
		for (int i = 0; i < rows.Length; i++)
		{
			rows[i] = new TrophiesWonRowView(panel, model.Rows[i], i);
		}
	}

	private void CreateTitle()
	{
		Sprite sprite = TrophiesWonAtlas.Trophies;
		Material material = trophiesWonMaterial.Material;

		Graphic.Create(
			material, sprite, name: "TitleGraphic", position: new SPoint(130, 28), zOrder: 2, parent: panel);

		Label.Create("TitleText", model.Title.Text, font: Fonts.CooperBlackBt, parent: panel,
					 position: model.Title.GetSPointOr(250, 61), zindex: 2 + Label.AddZIndexDebugValue(),
					 color: Color.white, fontSize: (SX)34f, width: (SX)544f, padding: (SX)3.4f);
	}

	protected override void OnDisplay(Action oc)
	{
		DisableInput();
		fadeToken = Fade.GoModalWithGraphic(time: 0.4f);

		// Moves from the parked position set in OnPrepare to InstanceY, e.g. 130 for a single row.
		instance.MoveTo(easeType: iTween.EaseType.easeOutQuad, time: 0.4f, y: (PY)model.InstanceY, onComplete: () =>
		{
			EnableInput();
			oc();
		});

		gameServicesIcon.AnimateIn();
		Effects.OptionsOverlayOpen().Play(0);
		// Delayed 0.5 seconds, so it plays just after the 0.4 second slide ends.
		Effects.TrophyUnlocked().Play(0.5f);
	}

	protected override void OnDispose()
	{
		instance.DisposeIfNotNull();
		gameServicesIcon.DisposeIfNotNull();
		fadeToken.DisposeIfNotNull();
		rows.ForEach(r => r.DisposeIfNotNull());
		trophiesMaterial.ReleaseIfNotNull();
		trophiesWonMaterial.ReleaseIfNotNull();
	}

	protected override void OnPrepare()
	{
		trophiesMaterial = new Materialis(shaders.AlphaSelfIllum, textures.Atlases.TrophiesAtlas).Retain();
		trophiesWonMaterial = new Materialis(shaders.AlphaSelfIllumAlphaCombine, textures.Atlases.TrophiesWonAtlas).Retain();

		// The Y given here is replaced at the end of OnPrepare; the final position comes from
		// OnDisplay.
		instance = new OverlayGroup(name: "TrophiesWonDialog", position: new PPoint(66, model.InstanceY), zOrder: 51);
		panel = CreatePanel();
		CreateTitle();
		CreateReputation();
		CreateContinueButton();
		CreateRows();

		// Tapping the icon calls presenter.RequestGameServices.
		gameServicesIcon.Prepare(panel, presenter.RequestGameServices);
		// Panel.Size is known only once the panel exists, so parking waits until all content is
		// built.
		instance.Y = -panel.Size.Height;
	}
}

}
