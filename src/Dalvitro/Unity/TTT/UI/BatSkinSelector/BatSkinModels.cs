using System.Collections.Generic;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.UI.Atlases;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector
{
	// ReSharper disable once ClassNeverInstantiated.Global
	public class BatSkinsVM
	{
		public int BatId {get; private set;}
		public List<BatSkinVM> BatSkinModels {get; private set;}
		public string LuckyDipRemaining {get; private set;}
		public string PlayerName {get; private set;}
		public uint Prestige {get; private set;}
		public BatSkinVM SelectedBatSkin {get; private set;}

		public BatSkinsVM(
			IBatSkinRepo repo,
			ushort currentSkinId,
			string playerName,
			ILuckyDipRepo luckyDipRepo,
			uint prestigePoints,
			ushort batId
		)
		{
			// Assumes the range for these points has a Max at or above them; uint subtraction
			// wraps if Max is lower. E.g. Max 5000, points 3200 gives "1,800" with group
			// separators.
			uint distanceToNextLuckyDip = luckyDipRepo.GetRangeFor(prestigePoints).Max - prestigePoints;
			LuckyDipRemaining = distanceToNextLuckyDip.ToString("N0");
			Prestige = prestigePoints;
			BatSkinModels = new List<BatSkinVM>();
			PlayerName = playerName;

			// default skin
			Add(repo[0]);

			//* tier 1 *//
			Add(repo[9]); //Sorrow
			Add(repo[34]); //ApocalypseBat
			Add(repo[36]); //GhostBat
			Add(repo[35]); //ExplosiveBat

			//* tier 2 *//
			Add(repo[27]); //BlackAndWhiteBat
			Add(repo[16]); //AbstractPastelBat
			Add(repo[2]); //SkullBat
			Add(repo[13]); //RandomdotBat

			//* a Week *//
			Add(repo[11]); //MetallicBat
			Add(repo[32]); //FootballBat

			//* tier 4 *//
			Add(repo[28]); //ArtBrutBat
			Add(repo[19]); //PrehistoricModernRemix
			Add(repo[33]); //PrehistoricModernRemixRed
			Add(repo[14]); //FlyerBat
			Add(repo[24]); //SprayBat

			//* tier 5 *//
			Add(repo[15]); //FlyerGermBat
			Add(repo[26]); //InkBat
			Add(repo[29]); //FunkBat

			//*  a Day *//
			Add(repo[5]); //SplashBat
			Add(repo[4]); //HexBat
			Add(repo[25]); //StaritesBat
			Add(repo[8]); //CrimePattern
			Add(repo[31]); //ZappyBat
			Add(repo[17]); //AbstractBat
			Add(repo[12]); //MosaicBat
			Add(repo[18]); //DecoPatternBat
			Add(repo[23]); //SketchedBat

			//*  free batskins *//
			Add(repo[1]); //GoldenSkullBat
			Add(repo[20]);
			Add(repo[22]);
			Add(repo[6]);
			Add(repo[3]);
			Add(repo[21]); //BrickBat
			Add(repo[30]); //BrickGoldBat
			Add(repo[7]); //Christmas
			Add(repo[10]); //Birthday

			//GhostBat can be either available for purchase or unavailable - we only show if it's available from the server - but this varies per player
			BatSkin ghostBat = repo[37];
			// Id 37 is only listed when the server marks it ForPurchase, so the list length can
			// differ per player.
			if (ghostBat.State == BatSkin.States.Locked)
			{
				Add(ghostBat);
			}

			//Add the model with no data for the 'coming soon' bat skins
			for (ushort i = 32; i < 42; i++) //start at 32 as up to that point we have our bats in
			{
				Add(i);
			}

			// The selected skin is built apart from the list, so it is a separate instance from
			// the matching list entry.
			var currentSkin = repo[currentSkinId];
			BatId = batId;
			SelectedBatSkin = new BatSkinVM(currentSkin.Id, currentSkin);
		}

		void Add(ushort id)
		{
			var bsv = new BatSkinVM(id);
			BatSkinModels.Add(bsv);
		}

		void Add(BatSkin skin)
		{
			var bsv = new BatSkinVM(skin.Id, skin);
			BatSkinModels.Add(bsv);
		}
	}

	public class BatSkinVM
	{
		public float Alpha
		{
			get
			{
				return State != BatSkin.States.Locked
					? 1f
					: 0.25f;
			}
		}

		public string CcyCode
		{
			get { return Model.CcyCode; }
		}

		public Sprite IconSprite {get; private set;}
		public ushort Id {get; private set;}
		public BatSkin Model {get; set;}
		public string Name {get; private set;}
		public uint? Price
		{
			get { return Model.Price; }
		}

		public BatSkin.States State
		{
			// Placeholders have a null Model, so State falls back to Unknown. CcyCode and Price
			// dereference Model without a check and need a model.
			get { return Model != null ? Model.State : BatSkin.States.Locked; }
		}

		public string StoreId { get; private set; }

		public bool Unavailable
		{
			// Only id 37 with no server state counts as unavailable.
			get { return Id == 37 && State == BatSkin.States.Locked; }
		}

		public BatSkinVM(ushort id, BatSkin model)
		{
			Id = id;
			Model = model;
			Name = model.Name;
			StoreId = model.StoreId;
			IconSprite = BatSkinSelectorAtlas.GetSkinById(Id);
		}

		/// <summary>
		/// Placeholder constructor: Model, StoreId and IconSprite stay unset.
		/// </summary>
		public BatSkinVM(ushort id)
		{
			Id = id;
			Name = string.Empty;
		}

		public Sprite GetOutlineSprite()
		{
			return State != BatSkin.States.Locked
				? BatSkinSelectorAtlas.CircleWhite
				: BatSkinSelectorAtlas.CircleDots;
		}
	}
}
