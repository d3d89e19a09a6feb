/*
 * Builds and drives an on-screen player card. A factory wraps PlayerCardData in a
 * PlayerCardViewModel. The constructor then instantiates the card model and assigns its materials.
 * It adds the name, level, rating, prestige and reputation labels, sets up the warning cards and
 * captures a still frame through a director built from a Kuto and a KutoStage. Afterwards, setters
 * and public methods refresh labels or toggle warning cards, while the view model holds the
 * backing values. Clicks on the name label and on the two clickable planes reach private handlers,
 * which invoke whatever actions were subscribed through the Subscibe methods.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Cards
{
	using static Data.Settings;
	using Extensions;
	using Interfaces.Ui;
	using static Dalvitro.Unity.TTT.Assets;
	using static Dalvitro.Unity.TTT.Assets.Models;
	using Dalvitro.Unity.TTT.Models.Multiplayer;
	using Dalvitro.Unity.TTT.Translations;
	using Dalvitro.Unity.TTT.UI.Temp;
	using Dalvitro.Unity.TTT.UI.Translations;
	using Dalvitro.Unity.TTT.UI.Translations.Screens;
	using Dalvitro.Unity.TTT.Widgets.Miletix;
	using Dalvitro.Unity.Ui.Orthographic;
	using Dalvitro.Unity.Widgets;
	using System;
	using Dalvitro.Unity.Extensions;
	using UnityEngine;
	using Widgets;

	public class PlayerCard : OverlayGroup, IPlayerCard
	{
		/// <summary>
		/// Set in CreateKuto to the left or right variant according to the card side, and exposed
		/// through the Kuto property.
		/// </summary>
		private KutoDirector director;
		private readonly IMaterialis frontMaterial;
		private readonly IInstance geometry;
		private readonly IPlayerCardTranslations translation;
		private readonly PlayerCardViewModel vm;
		private Kuto kuto;
		private KutoStage stage;

		/// <summary>
		/// These start as empty lambdas, so invoking them never hits null, even after every added
		/// handler has been unsubscribed again.
		/// </summary>
		private Action onNameChangeRequested = () => { };
		private Action onPrestigeRequested = () => { };
		private Action onReputationRequested = () => { };

		private Label playerNameLabel;
		private OverlayGroup prestigeClickablePlane;
		private Label prestigePoints;
		private IInstance redCard;
		private OverlayGroup reputationClickablePlane;
		private Label reputationPoints;
		private IInstance yellowCard;

		/// <summary>
		/// The constructor is private, so code outside this class can only build a card through
		/// this factory. It reads the PlayerCards translations from the TranslationsProvider
		/// singleton and wraps the data and side in a view model. Note that its default name
		/// differs from the constructor's.
		/// </summary>
		public static IPlayerCard Create(PlayerCardData data, string name = "PlayerCardOverlay", Point? position = null, IInstance parent = null, float zOrder = 0, CardSide side = default(CardSide))
		{
			var translation = TranslationsProvider.Instance.Translations.PlayerCards;
			var vm = new PlayerCardViewModel(data, side);
			return new PlayerCard(vm, translation, name, position, parent, zOrder);
		}

		private PlayerCard(PlayerCardViewModel vm, IPlayerCardTranslations translation, string name = "PlayerCard", Point? position = null, IInstance parent = null, float zOrder = 0)
			: base(name, null, position, parent, zOrder: zOrder)
		{
			this.vm = vm;
			this.translation = translation;
			geometry = Dalvitro.Unity.TTT.Assets.Models.PlayerCard.Instantiate(null, this.vm.Rotation, null, null, "PlayerCard", this);
			// Retained here and released in Dispose.
			frontMaterial = new Materialis(Shaders.AlphaSelfIllum, this.vm.FrontSprite).Retain();
			var rotator = geometry.FindChild("SCALE/ROTATOR");
			var scale = geometry.FindChild("SCALE");
			scale.LocalPosition = Vector3.zero;
			scale.LocalScale = this.vm.Scale;
			// CreateKuto must run before AssignMaterials, which reads stage.KutoMaterialis.
			// AssignMaterials must run before DisableChildren, SetZOrders and CreateWarningCards,
			// because it is what assigns redCard and yellowCard.
			CreateKuto();
			AssignMaterials(rotator);
			// DisableChildren also hides both warning cards, so CreateWarningCards starts from a
			// state with none shown.
			DisableChildren(rotator);
			CreatePlayerName();
			CreateLabels();
			CreatePrestige();
			CreateReputation();
			SetZOrders();
			CreateWarningCards(this.vm.Warning);
			geometry.SetLayer(UnityLayers.OrthoGui, true);
			// Captured last, once the materials, labels, warning cards and layer are all in place.
			director.CaptureStillFrame();
		}

		public IKuto Kuto => director;

		public uint PrestigePoints
		{
			get => vm.PrestigePoints;
			// The setter stores the value in the view model, then refreshes the label from
			// PrestigePointsText, so setting 0 shows an empty label.
			set
			{
				vm.PrestigePoints = value;
				prestigePoints.Text = vm.PrestigePointsText;
			}
		}

		public uint ReputationPoints
		{
			get => vm.ReputationPoints;
			set
			{
				vm.ReputationPoints = value;
				reputationPoints.Text = vm.ReputationPointsText;
			}
		}

		/// <summary>
		/// A red warning enables both cards. SetZOrders gives red a LocalZ of 4.2 and yellow 4.1.
		/// </summary>
		public void AddRedWarningCard()
		{
			redCard.Enable();
			yellowCard.Enable();
		}

		public void AddYellowWarningCard()
		{
			// Red is disabled first, so switching from a red warning leaves only the yellow card
			// showing.
			redCard.Disable();
			yellowCard.Enable();
		}

		public void ChangeBatSkin(ushort code)
		{
			stage.ChangeBatSkin(code);
		}

		public void ChangeFlag(ushort code)
		{
			kuto.ChangeFlag(code);
		}

		public void DisableCustomInputs()
		{
			playerNameLabel.DisableInput();
			reputationClickablePlane.DisableInput();
			prestigeClickablePlane.DisableInput();
		}

		public void Disconnect()
		{
		}

		/// <summary>
		/// Also releases the retained front material and disposes the geometry, kuto and stage
		/// after the base disposal.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			geometry.DisposeIfNotNull();
			frontMaterial.ReleaseIfNotNull();
			kuto.Dispose();
			stage.Dispose();
		}

		public void EnableCustomInputs()
		{
			playerNameLabel.EnableInput();
			reputationClickablePlane.EnableInput();
			prestigeClickablePlane.EnableInput();
		}

		public void RemoveWarningCards()
		{
			redCard.Disable();
			yellowCard.Disable();
		}

		public void Reset()
		{
			SetPlayerNameColor(Color.white);
			DisableCustomInputs();
		}

		/// <summary>
		/// A duplicate subscription returns early without being added a second time. Otherwise the
		/// handler is added, and its own unsubscribe action is registered with the token; the
		/// prestige and reputation variants follow the same pattern.
		/// </summary>
		public void SubscibeToNameChangedEvent(Action handler, IDisposer token)
		{
			if (onNameChangeRequested.AlreadyHasSubscriber(handler, "You're trying to subscribe to PlayerCard.NameChangedEvent twice!"))
				return;

			onNameChangeRequested += handler;
			token.Add(() => UnsubscibeFromNameChangedEvent(handler));
		}

		public void SubscibeToPrestigeRequestedEvent(Action handler, IDisposer token)
		{
			if (onPrestigeRequested.AlreadyHasSubscriber(handler, "You're trying to subscribe to PlayerCard.PrestigeRequestedEvent twice!"))
				return;

			onPrestigeRequested += handler;
			token.Add(() => UnsubscibeFromPrestigeRequestedEvent(handler));
		}

		public void SubscibeToReputationRequestedEvent(Action handler, IDisposer token)
		{
			if (onReputationRequested.AlreadyHasSubscriber(handler, "You're trying to subscribe to PlayerCard.ReputationRequestedEvent twice!"))
				return;

			onReputationRequested += handler;
			token.Add(() => UnsubscibeFromReputationRequestedEvent(handler));
		}

		/// <summary>
		/// The name keeps flashing until a click reaches OnNameChangeRequested.
		/// </summary>
		public void SwitchToEditorMode()
		{
			SetPlayerNameColor(4, 181, 255);
			playerNameLabel.StartFlashing();
		}

		public void UnsubscibeFromNameChangedEvent(Action handler)
		{
			onNameChangeRequested -= handler;
		}

		public void UnsubscibeFromPrestigeRequestedEvent(Action handler)
		{
			onPrestigeRequested -= handler;
		}

		public void UnsubscibeFromReputationRequestedEvent(Action handler)
		{
			onReputationRequested -= handler;
		}

		public void UpdatePlayerName(string name, Color? color = null)
		{
			// The label is suspended so that text, font and color changes are rendered once by
			// ResumeAndRender.
			playerNameLabel.Suspend();

			// A null or empty name is shown as is, but vm.PlayerName, the font, the color and the
			// collider size all keep their previous values.
			if (name.IsNullOrEmpty())
			{
				playerNameLabel.Text = name;
				playerNameLabel.ResumeAndRender();
				return;
			}

			vm.PlayerName = name;
			playerNameLabel.Font = Fonts.CooperBlackBt;
			playerNameLabel.Text = name;

			if (color != null)
			{
				playerNameLabel.Color = color.Value;
			}
			else
			{
				// Without an explicit color, a name shorter than Profile.NameMinLength gets
				// 182,18,0. Any other name gets 4,181,255, the same color SwitchToEditorMode uses.
				playerNameLabel.Color = name.Length < Profile.NameMinLength
					? ColorExtensions.FromRGBA(182, 18, 0, 255)
					: ColorExtensions.FromRGBA(4, 181, 255, 255);
			}

			playerNameLabel.ResumeAndRender();
			// The collider is resized after rendering, so the click area matches the new text
			// size. The two-argument Vector3 leaves z at 0.
			playerNameLabel.GameObject.GetComponent<BoxCollider>().size = new Vector3(playerNameLabel.Size.Width, playerNameLabel.Size.Height);
		}

		private void AssignMaterials(IInstance instance)
		{
			// One retained front material serves the front face and both warning cards, addressed
			// by child path. The badge takes the underlying Material directly.
			instance.AddMaterial(frontMaterial, "playerCard/playerCardFront");
			instance.AddMaterial(frontMaterial, "playerCard/redCard");
			instance.AddMaterial(frontMaterial, "playerCard/yellowCard");

			var badge = instance.FindChild("playerCard/badge");
			badge.AddMaterial(frontMaterial.Material);
			badge.SetLocalPositionZ(0);

			var picture = instance.FindChild("playerCard/picture");
			// The picture shows the Kuto stage's material, which is why the stage must already
			// exist.
			picture.AddMaterial(stage.KutoMaterialis.Material);
			picture.SetLocalPositionZ(-0.6f);
			picture.SetLocalScaleY(1.004f);

			redCard = instance.FindChild("playerCard/redCard");
			yellowCard = instance.FindChild("playerCard/yellowCard");
		}

		private void CreateKuto()
		{
			kuto = Dalvitro.Unity.TTT.Widgets.Miletix.Kuto.Create(vm.FlagCode, vm.PlayerCard, "Kuto for " + Name);
			stage = KutoStage.Create(vm.StageVm);

			// CardSide.Left takes the left director; any other side takes the right one.
			if (vm.CardPos == CardSide.Left)
				director = KutoDirector.CreateForLeft(kuto, stage);
			else
				director = KutoDirector.CreateForRight(kuto, stage);
		}

		private void CreateLabels()
		{
			Label
				.Create(name: "LevelTitle",
					text: translation.LevelTitle.Text,
					font: Fonts.CooperBlackBt,
					fontSize: 26.SX(),
					parent: this,
					position: new SPoint(-142, 76),
					leading: 2,
					width: 115.SX(),
					textAnchor: TextAnchor2.MiddleLeft,
					alignment: TextAlignment2.Left,
					overflowX: TextOverflowX.Scaled,
					strokeSize: 3.3f.SX());

			Label
				.Create(name: "LevelBody",
					text: vm.GetLevelText(translation).Text,
					font: Fonts.CooperBlackBt,
					fontSize: 26.SX(),
					parent: this,
					position: new SPoint(165, 76),
					leading: 2,
					width: 190.SX(),
					textAnchor: TextAnchor2.MiddleRight,
					alignment: TextAlignment2.Right,
					overflowX: TextOverflowX.Scaled,
					strokeSize: 3.3f.SX());

			Label
				.Create(name: "RatingTitle",
					text: translation.RatingTitle.Text,
					font: Fonts.CooperBlackBt,
					fontSize: 26.SX(),
					parent: this,
					position: new SPoint(-142, 115),
					leading: 2,
					width: 160.SX(),
					textAnchor: TextAnchor2.MiddleLeft,
					alignment: TextAlignment2.Left,
					overflowX: TextOverflowX.Scaled,
					strokeSize: 3.3f.SX());
		}

		private void CreatePlayerName()
		{
			playerNameLabel = Label
				.Create(name: "PlayerName",
					text: vm.PlayerName,
					font: Fonts.CooperBlackBt,
					fontSize: 60f.SX(),
					parent: this,
					position: new SPoint(14, Lang.Switch(-268, -278, -278, -278, -278)),
					leading: 3,
					width: 320.SX(),
					textAnchor: TextAnchor2.MiddleCenter,
					alignment: TextAlignment2.Center,
					overflowX: TextOverflowX.Scaled,
					strokeSize: 4.6f.SX());

			playerNameLabel.MakeClickable(OnNameChangeRequested);
		}

		private void CreatePrestige()
		{
			prestigePoints = Label
				.Create("PrestigePoints",
					vm.PrestigePointsText,
					font: Fonts.CooperBlackBt,
					fontSize: 26.SX(),
					parent: this,
					position: new SPoint(-76, 222),
					leading: 2,
					width: 120.SX(),
					textAnchor: TextAnchor2.MiddleCenter,
					alignment: TextAlignment2.Center,
					overflowX: TextOverflowX.Scaled,
					strokeSize: 3.SX());

			// The click area is a separate plane over the prestige region, not the label itself;
			// the same holds for reputation below.
			prestigeClickablePlane = ScreenComponents.AddClickablePlane(this, OnPrestigeRequested, new SPoint(-77, 187), new SSize(107, 94), null, 2f, "PrestigeClickableButton");
		}

		private void CreateReputation()
		{
			reputationPoints = Label
				.Create(name: "ReputationPoints",
					text: vm.ReputationPointsText,
					font: Fonts.CooperBlackBt,
					fontSize: 26.SX(),
					parent: this,
					position: new SPoint(101, 222),
					leading: 2,
					width: 120.SX(),
					textAnchor: TextAnchor2.MiddleCenter,
					alignment: TextAlignment2.Center,
					overflowX: TextOverflowX.Scaled,
					strokeSize: 3.SX());

			reputationClickablePlane = ScreenComponents.AddClickablePlane(this, OnReputationRequested, new SPoint(100, 187), new SSize(107, 94), null, 2f, "ReputationClickableButton");
		}

		private void CreateWarningCards(Warnings warning)
		{
			// Any Warnings value other than Yellow or Red leaves both cards hidden.
			switch (warning)
			{
				case Warnings.Yellow:
					AddYellowWarningCard();
					break;

				case Warnings.Red:
					AddRedWarningCard();
					break;
			}
		}

		private void DisableChildren(IInstance instance)
		{
			instance.FindChild("playerCard/playerCardBack").Disable();
			instance.FindChild("matchmaker").Disable();
			instance.FindChild("gloss").Disable();

			RemoveWarningCards();
		}

		private void OnNameChangeRequested()
		{
			// Flashing stops before subscribers are notified, so editor mode's flashing ends on
			// the first click.
			playerNameLabel.StopFlashing();
			onNameChangeRequested();
		}

		private void OnPrestigeRequested()
		{
			onPrestigeRequested();
		}

		private void OnReputationRequested()
		{
			onReputationRequested();
		}

		private void SetZOrders()
		{
			yellowCard.LocalZ = 4.1f;
			redCard.LocalZ = 4.2f;
		}

		private void SetPlayerNameColor(float r, float g, float b)
		{
			// The float components are truncated to int before the color is built.
			SetPlayerNameColor(ColorExtensions.FromRGBA((int)r, (int)g, (int)b, 255));
		}

		private void SetPlayerNameColor(Color color)
		{
			playerNameLabel.Suspend();
			playerNameLabel.Color = color;
			playerNameLabel.ResumeAndRender();
		}
	}
}
