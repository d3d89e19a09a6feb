/*
 * Turns PlayerCardData and a card side into the values PlayerCard needs to build itself. It copies
 * the data fields and fixes the rotation and scale. It also picks the front texture by card type
 * and builds a KutoStageVm from the bat, card and skin ids. The name and point counts stay
 * settable, so the card can update them after construction.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Cards
{
	using Dalvitro.Unity.Extensions;
	using static Dalvitro.Unity.TTT.Data.Settings;
	using Dalvitro.Unity.TTT.Models.Domain;
	using Dalvitro.Unity.TTT.Models.Multiplayer;
	using Dalvitro.Unity.TTT.UI.Temp;
	using Dalvitro.Unity.TTT.UI.Translations;
	using Dalvitro.Unity.TTT.UI.Translations.Screens;
	using Dalvitro.Unity.TTT.UI.Widgets;
	using Dalvitro.Unity.TTT.Widgets.Miletix;
	using Dalvitro.Unity.Widgets;
	using UnityEngine;

	public class PlayerCardViewModel
	{
		public PlayerCardViewModel(PlayerCardData data, CardSide cardPos)
		{
			CardPos = cardPos;
			FlagCode = data.FlagCode;
			PlayerName = data.Name;
			PlayerCard = data.PlayerCard;
			ReputationPoints = data.Reputation;
			PrestigePoints = data.Prestige;
			Warning = data.Warning;
			// This is a fixed 180-degree rotation about z.
			Rotation = new Vector3(0, 0, 180).ToQuaternion();
			Scale = new Vector3(0.6f.SX(), 0.6f.SY(), 1f);
			FrontSprite = AssetRepo.Instance.Textures.PlayerCardsTex.PlayerCardFront(data.PlayerCard);
			StageVm = new KutoStageVm(data.BatId, data.PlayerCard, data.SkinId);
		}

		public CardSide CardPos { get; private set; }

		public ushort FlagCode { get; private set; }

		public ITexturino FrontSprite { get; private set; }

		public PlayerCards PlayerCard { get; private set; }

		public string PlayerName { get; set; }

		public uint PrestigePoints { get; set; }
		/// <summary>
		/// Zero yields an empty string. Otherwise "N0" formats with the current culture, for
		/// example 12345 becomes "12,345" under en-US.
		/// </summary>
		public string PrestigePointsText => PrestigePoints <= 0 ? string.Empty : PrestigePoints.ToString("N0");
		public uint ReputationPoints { get; set; }
		public string ReputationPointsText => ReputationPoints <= 0 ? string.Empty : ReputationPoints.ToString("N0");

		public Quaternion Rotation { get; private set; }

		public Vector3 Scale { get; private set; }

		public KutoStageVm StageVm { get; private set; }

		public Warnings Warning { get; private set; }

		/// <summary>
		/// Any card type not listed in the switch falls back to ClubLevelBody.
		/// </summary>
		public LocalText GetLevelText(IPlayerCardTranslations translation)
		{
			switch (PlayerCard)
			{
				case PlayerCards.GoldCard:
					return translation.AllGoldLevelBody;

				case PlayerCards.InternationalCard:
					return translation.InternationalLevelBody;

				case PlayerCards.NationalCard:
					return translation.NationalLevelBody;

				case PlayerCards.WorldChampCard:
					return translation.WorldChampLevelBody;
			}

			return translation.ClubLevelBody;
		}
	}
}
