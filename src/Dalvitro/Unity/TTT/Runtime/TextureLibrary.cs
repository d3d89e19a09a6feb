/*
 * Hands out textures by name, grouped into nested sets for atlases, match-making cards, player
 * cards and unlock cards, plus a few direct getters on the library. Getters that go through
 * LoadImage, LoadResource or GetOrCreate share one cache keyed by path, and an entry is reused
 * only while its KB flag is true. Other getters call LQ.KQ.VB or read LQ.KQ.OO on every access and
 * bypass this cache. Nothing is loaded up front; each texture is fetched when its property or
 * method is first used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class TextureLibrary
	{
		/// <summary>
		/// Getters here are evaluated on every read and never store a result themselves; any reuse
		/// comes from the library cache or from LQ.KQ.
		/// </summary>
		public sealed class AtlasTextureSet
		{
			private readonly TextureLibrary library;

			public AtlasTextureSet(TextureLibrary library)
			{
				this.library = library;
			}

			public CN SharedPrimary
			{
				get
				{
					return LQ.KQ.OO.ID;
				}
			}

			public CN SharedSecondary
			{
				get
				{
					return LQ.KQ.OO.FD;
				}
			}

			public CN DisconnectConfirm
			{
				get
				{
					// DisconnectConfirm, ForfeitConfirm, LostConnection and OpponentQuit all use
					// the 426 by 457 size and share the DialogueMask path.
					return LQ.KQ.VB("Textures/Atlases/DisconnectConfirm", 426, 457, "Textures/Atlases/DialogueMask");
				}
			}

			public CN ForfeitConfirm
			{
				get
				{
					return LQ.KQ.VB("Textures/Atlases/ForfeitConfirm", 426, 457, "Textures/Atlases/DialogueMask");
				}
			}

			public CN Leaderboard
			{
				get
				{
					// Repeated reads return the same CN for this path until its KB flag turns
					// false.
					return library.LoadImage("Textures/Atlases/Leaderboard", 184f, 122f, TextureFormat.RGBA32);
				}
			}

			public CN LobbyItems
			{
				get
				{
					return LQ.KQ.VB("Textures/Atlases/LobbyItems", 710, 433, "Textures/Atlases/LobbyItems/Mask");
				}
			}

			public CN LostConnection
			{
				get
				{
					return LQ.KQ.VB("Textures/Atlases/LostConnection", 426, 457, "Textures/Atlases/DialogueMask");
				}
			}

			public CN MatchTypeSelection
			{
				get
				{
					return LQ.KQ.VB("Textures/Atlases/MatchTypeSelection", 712, 354, "Textures/Atlases/MatchTypeSelection/Mask");
				}
			}

			public CN MiniGameSelect
			{
				get
				{
					return library.LoadImage("Textures/Atlases/MiniGameSelect", 298f, 197f, TextureFormat.RGBA32);
				}
			}

			public CN OpponentQuit
			{
				get
				{
					return LQ.KQ.VB("Textures/Atlases/OpponentQuit", 426, 457, "Textures/Atlases/DialogueMask");
				}
			}

			public CN Prestige
			{
				get
				{
					return library.LoadImage("Textures/Atlases/Prestige", 256f, 128f, TextureFormat.RGBA32);
				}
			}

			public CN Profile
			{
				get
				{
					return library.LoadImage("Textures/Atlases/Profile", 256f, 256f, TextureFormat.RGBA32);
				}
			}

			public CN RecordButton
			{
				get
				{
					return library.LoadImage("Textures/Atlases/RecordButtonAtlas", 128f, 56f, TextureFormat.RGBA32);
				}
			}

			public CN TimeOutSplash
			{
				get
				{
					// Unlike the other VB calls here, this one passes no mask path.
					return LQ.KQ.VB("Textures/Atlases/TimeOutSplash", 176, 173);
				}
			}

			public CN Trophies
			{
				get
				{
					// Goes through LoadResource, so the entry is created with ownsTexture false.
					return library.LoadResource("Textures/Atlases/TrophiesAtlas");
				}
			}

			public CN TrophiesWonDialog
			{
				get
				{
					return library.LoadImage("Textures/Atlases/TrophiesWonDialogAtlas", 256f, 256f, TextureFormat.RGBA32);
				}
			}

			public CN SharedTertiary
			{
				get
				{
					return LQ.KQ.OO.KE;
				}
			}

			public CN VoiceChat
			{
				get
				{
					return library.LoadImage("Textures/Atlases/VoiceChatAtlas", 114f, 92f, TextureFormat.RGBA32);
				}
			}
		}

		public sealed class MatchMakingCardTextureSet
		{
			private readonly TextureLibrary library;

			public MatchMakingCardTextureSet(TextureLibrary library)
			{
				this.library = library;
			}

			public CN Card
			{
				get
				{
					return LQ.KQ.VB("Textures/MatchMakingCard", 512, 512, "Textures/MatchMakingCard/Mask");
				}
			}

			public CN Button
			{
				get
				{
					return LQ.KQ.VB("Textures/MatchMakingCard/Button", 230, 61, "Textures/MatchMakingCard/Button/Mask");
				}
			}

			public CN PlayGamesJoypad
			{
				get
				{
					return library.LoadImage("Textures/MatchMakingCard/PlayGamesJoypad", 96f, 104f, TextureFormat.RGBA32);
				}
			}
		}

		/// <summary>
		/// Keeps no library reference, so these textures never enter the library cache.
		/// </summary>
		public sealed class PlayerCardTextureSet
		{
			public CN Get(AIB tier)
			{
				// Any tier not listed keeps Club; for example AIB.DB gives
				// Textures/PlayerCards/WorldChamp. Every tier shares the Alpha mask and the jpg
				// extension.
				string text = "Club";
				AIB aIB = tier;
				switch (aIB)
				{
				case AIB.CB:
					text = "International";
					break;
				case AIB.BB:
					text = "National";
					break;
				case AIB.DB:
					text = "WorldChamp";
					break;
				case AIB.EB:
					text = "KingPong";
					break;
				}
				return LQ.KQ.VB("Textures/PlayerCards/" + text, 512, 512, "Textures/PlayerCards/Alpha", "jpg");
			}
		}

		public sealed class UnlockCardTextureSet
		{
			private readonly TextureLibrary library;

			public UnlockCardTextureSet(TextureLibrary library)
			{
				this.library = library;
			}

			public CN CardStack
			{
				get
				{
					return library.LoadImage("Textures/UnlockNewPlayerCard/CardStack", 256f, 512f, TextureFormat.RGBA32);
				}
			}
		}

		/// <summary>
		/// Keyed by texture path. An entry leaves the cache when a lookup finds its KB false, or
		/// when the callback handed to DN runs.
		/// </summary>
		private readonly Dictionary<string, CN> cache;

		private AtlasTextureSet atlases;

		private MatchMakingCardTextureSet matchMakingCard;

		private PlayerCardTextureSet playerCards;

		private UnlockCardTextureSet unlockNewPlayerCard;

		public AtlasTextureSet Atlases
		{
			get
			{
				return atlases;
			}
			private set
			{
				atlases = value;
			}
		}

		public MatchMakingCardTextureSet MatchMakingCard
		{
			get
			{
				return matchMakingCard;
			}
			private set
			{
				matchMakingCard = value;
			}
		}

		public PlayerCardTextureSet PlayerCards
		{
			get
			{
				return playerCards;
			}
			private set
			{
				playerCards = value;
			}
		}

		public UnlockCardTextureSet UnlockNewPlayerCard
		{
			get
			{
				return unlockNewPlayerCard;
			}
			private set
			{
				unlockNewPlayerCard = value;
			}
		}

		/// <summary>
		/// Each set built here holds this library, so all of their getters share the one cache.
		/// </summary>
		public TextureLibrary()
		{
			cache = new Dictionary<string, CN>();
			Atlases = new AtlasTextureSet(this);
			MatchMakingCard = new MatchMakingCardTextureSet(this);
			PlayerCards = new PlayerCardTextureSet();
			UnlockNewPlayerCard = new UnlockCardTextureSet(this);
		}

		/// <summary>
		/// Returns the cached entry while its KB is true. Otherwise the stale entry is removed
		/// first, because Dictionary.Add throws on an existing key. If the loader throws, nothing
		/// is added.
		/// </summary>
		private CN GetOrCreate(string key, bool ownsTexture, Func<Texture> loader)
		{
			CN value;
			if (cache.TryGetValue(key, out value))
			{
				if (value.KB)
				{
					return value;
				}
				cache.Remove(key);
			}
			// The callback captures key, so once DN invokes it the next request for that path
			// loads afresh.
			value = new DN(loader.Invoke(), ownsTexture, delegate
			{
				cache.Remove(key);
			});
			cache.Add(key, value);
			return value;
		}

		private CN LoadResource(string path)
		{
			// Resources are cached with ownsTexture false and loaded through DI.FB<Texture>.
			return GetOrCreate(path, false, () => DI.FB<Texture>(path));
		}

		private CN LoadImage(string path, float width, float height, TextureFormat format, TextureWrapMode wrapMode = TextureWrapMode.Clamp, FilterMode filterMode = FilterMode.Bilinear, string extension = "png")
		{
			// Width and height each pass through NG.BB and OG.BB twice before reaching DI.GB. The
			// cache key is the path alone, so a later call with the same path but a different size
			// or format receives the entry already cached.
			return GetOrCreate(path, true, () => DI.GB(path, NG.BB(NG.BB(width)), OG.BB(OG.BB(height)), format, wrapMode, filterMode, extension));
		}

		/// <summary>
		/// A null arena, or any value outside 0 to 9, selects Random; for example 3 loads
		/// Textures/ArenaCarousel/ChurchHall as a 400 by 200 RGB24 jpg.
		/// </summary>
		public CN GetArena(int? arena = default(int?))
		{
			string text = "Random";
			if (arena.HasValue)
			{
				switch (arena.GetValueOrDefault())
				{
				case 0:
					text = "Garage";
					break;
				case 1:
					text = "ArtsCentre";
					break;
				case 2:
					text = "VillageHall";
					break;
				case 3:
					text = "ChurchHall";
					break;
				case 4:
					text = "DanceStudio";
					break;
				case 5:
					text = "SportsComplex";
					break;
				case 6:
					text = "TableTennisClub";
					break;
				case 7:
					text = "Bounce";
					break;
				case 8:
					text = "NightClub";
					break;
				case 9:
					text = "Wiltons";
					break;
				}
			}
			return LoadImage("Textures/ArenaCarousel/" + text, 400f, 200f, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
		}

		public CN BatSkinStand
		{
			get
			{
				// Cached under its own path with ownsTexture true, but loaded through DI.JB with
				// the extra arguments false and 4 rather than through LoadImage.
				return GetOrCreate("Textures/BatSkinStand/BatSkinStand", true, () => DI.JB("Textures/BatSkinStand/BatSkinStand", 512, 512, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png", false, 4));
			}
		}

		public CN WiffWaffCheeky
		{
			get
			{
				// This texture is not cached here, and its wrap mode is set to Clamp again on
				// every access.
				CN cN = LQ.KQ.VB("Textures/WiffWaffCheeky", 171, 225, "Textures/WiffWaffCheeky/Mask", "jpg");
				cN.VB.wrapMode = TextureWrapMode.Clamp;
				return cN;
			}
		}

		/// <summary>
		/// Unlisted ids fall back to AccuracyZones1, the same texture as id 0, and ids 1001 to 1003
		/// all map to Christmas. For example, 16 loads Textures/TimesUp/Events/Skittles2 with the
		/// mask Textures/TimesUp/Events/Mask at 304 by 456 as jpg.
		/// </summary>
		public CN GetTimesUp(int eventId)
		{
			string value;
			string folder;
			switch (eventId)
			{
			case 0:
				value = "AccuracyZones1";
				break;
			case 2:
				value = "Skittles1";
				break;
			case 4:
				value = "MostReturns1";
				break;
			case 7:
				value = "LittleHouse1";
				break;
			case 9:
				value = "MostReturns2";
				break;
			case 11:
				value = "Squares1";
				break;
			case 13:
				value = "HalfTable1";
				break;
			case 16:
				value = "Skittles2";
				break;
			case 18:
				value = "AccuracyZones2";
				break;
			case 20:
				value = "Squares2";
				break;
			case 22:
				value = "HalfTable2";
				break;
			case 25:
				value = "LittleHouse2";
				break;
			case 1001:
			case 1002:
			case 1003:
				value = "Christmas";
				break;
			default:
				value = "AccuracyZones1";
				break;
			}
			folder = "Textures/TimesUp/Events/";
			CN cN = LQ.KQ.VB(folder + value, 304, 456, folder + "Mask", "jpg");
			// Clamp is applied to the texture returned by VB on each call.
			cN.VB.wrapMode = TextureWrapMode.Clamp;
			return cN;
		}
	}
}
