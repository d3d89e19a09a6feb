/*
 * Maps the game's named assets to fixed resource paths and loads them on demand: cube maps, fonts,
 * meshes, prefabs, physics materials, shaders, textures and animation clips, each kind grouped in
 * its own nested static class. Most members hand a literal path to AssetLocator and keep nothing,
 * so each read loads again. Textures adds three caches: per-property fields filled through
 * LoadTextureNatively, the ref LoadTexture overload that forwards to UnityAssets.Textures, and one
 * path-keyed dictionary, store, shared by LoadAlphaMaskedTextureNatively and the keyed LoadTexture
 * overload. Several methods turn an index or a language code into a path, with a fallback to a
 * first entry or to "en". The Textures static constructor fetches the native loader and flag
 * repository before any of those helpers can run.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.Widgets;

using Font = Dalvitro.Unity.TTT.UI.Font;
using Resolution = Dalvitro.Unity.Widgets.Resolution;
using AnimationClip = UnityEngine.AnimationClip;

namespace Dalvitro.Unity.TTT
{
	/// <summary>
	/// Groups asset accessors by kind in nested static classes. Nested classes that share a name,
	/// such as MainMenu under Meshes, Models, Prefabs, Textures and Animations, are separate types.
	/// A caller therefore picks the asset kind through the outer class, and a change to one
	/// MainMenu has no effect on the others.
	/// </summary>
	public static class Assets
	{
		/// <summary>
		/// Cube map lookups. Nothing here is cached; each read calls AssetLocator again.
		/// </summary>
		public static class CubeMaps
		{
			/// <summary>
			/// The name replaces {0} in the garage folder path.
			/// </summary>
			public static Cubemap KutoGarage(string name)
			{
				// Fill puts name in place of {0} before the lookup. For example, KutoGarage("Day")
				// asks for CubeMaps/Garage/Day. No fallback name is tried here, so whatever
				// AssetLocator does with an unknown name is what the caller gets.
				return AssetLocator.GetAssetFromResource<Cubemap>("CubeMaps/Garage/{0}".Fill(name));
			}

			/// <summary>
			/// The fixed-path cube maps below take no arguments and share no state, so the order in
			/// which they are read does not matter.
			/// </summary>
			public static Cubemap BounceBlur0
			{
				get { return AssetLocator.GetAssetFromResource<Cubemap>("CubeMaps/Bounce/BounceBlur0"); }
			}

			/// <summary>
			/// The property name and the asset name differ: GlassTableDgOne reads DGOneBlur0 from
			/// the GlassTable folder.
			/// </summary>
			public static Cubemap GlassTableDgOne
			{
				get { return AssetLocator.GetAssetFromResource<Cubemap>("CubeMaps/GlassTable/DGOneBlur0"); }
			}

			/// <summary>
			/// This cube map sits directly in CubeMaps, outside any subfolder, unlike the other
			/// three entries.
			/// </summary>
			public static Cubemap TableReflectionBlur25
			{
				get { return AssetLocator.GetAssetFromResource<Cubemap>("CubeMaps/TableReflectionBlur25"); }
			}
		}

		/// <summary>
		/// Font accessors. The four LocalisedFont properties are each built from four paths. The
		/// first two sit under Fonts and the last two under Textures/Fonts, and the second and
		/// fourth carry a {0} placeholder. Bicubik alone is a plain Font built from one descriptor
		/// and one texture.
		/// </summary>
		public static class Fonts
		{
			#region Constructors (1)

			/// <summary>
			/// Bicubik is built once, in the static constructor, and shared. The other fonts build
			/// a new LocalisedFont on every property read.
			/// </summary>
			static Fonts()
			{
				// Both loads call Resources.Load directly rather than AssetLocator. They happen
				// once, when any Fonts member is first touched, and that includes a read of one of
				// the LocalisedFont properties, which then also pays for loading Bicubik.
				Bicubik = new Font(Resources.Load<FontDescriptor>("Fonts/Bicubik"), Resources.Load<Texture2D>("Textures/Fonts/Bicubik_DM"));
			}

			#endregion Constructors

			#region Properties (5)

			/// <summary>
			/// Each read creates a new LocalisedFont. The {0} in the second and fourth paths takes
			/// a language-dependent part of the name.
			/// </summary>
			public static IFont BradleyHandBold
			{
				get
				{
					// BradleyHandBold, CooperBlackBt and TrebuchetMs all pass the same Medium CJK
					// texture template as the fourth path and differ only in their first three
					// paths.
					return new LocalisedFont(
						"Fonts/BradleyHand",
						"Fonts/NotoSans_CJK{0}/NotoSans_CJK{0}_Bradley",
						"Textures/Fonts/BradleyHand_DM",
						"Textures/Fonts/NotoSans_CJK{0}_Medium_DM");
				}
			}

			/// <summary>
			/// Assigned only in the static constructor. The private setter stops callers from
			/// swapping the shared instance, so every read returns the same object.
			/// </summary>
			public static IFont Bicubik { get; private set; }

			/// <summary>
			/// Built the same way as BradleyHandBold; only the descriptor and texture names differ.
			/// </summary>
			public static IFont CooperBlackBt
			{
				get
				{
					return new LocalisedFont(
						"Fonts/CooperBlackBt",
						"Fonts/NotoSans_CJK{0}/NotoSans_CJK{0}_Cooper",
						"Textures/Fonts/CooperBlackBt_DM",
						"Textures/Fonts/NotoSans_CJK{0}_Medium_DM");
				}
			}

			public static IFont Molot
			{
				get
				{
					// Molot is the only font here whose CJK texture template uses the Black weight
					// instead of Medium.
					return new LocalisedFont(
						"Fonts/Molot",
						"Fonts/NotoSans_CJK{0}/NotoSans_CJK{0}_Molot",
						"Textures/Fonts/Molot_DM",
						"Textures/Fonts/NotoSans_CJK{0}_Black_DM");
				}
			}

			public static IFont TrebuchetMs
			{
				get
				{
					// Each read constructs a new LocalisedFont, so two reads never return the same
					// reference. Code that compares fonts by reference, or that keeps one across
					// frames, has to hold on to a single instance itself.
					return new LocalisedFont(
						"Fonts/TrebuchetMs",
						"Fonts/NotoSans_CJK{0}/NotoSans_CJK{0}_Trebuchet",
						"Textures/Fonts/TrebuchetMs_DM",
						"Textures/Fonts/NotoSans_CJK{0}_Medium_DM");
				}
			}

			#endregion Properties
		}

		/// <summary>
		/// Mesh lookups. Menu meshes go through LoadLanguageSpecificMesh, bat parts go through
		/// Bats.GetMesh, which loads a whole folder and picks one mesh by name, and the rest are
		/// fixed paths. Nothing is cached in this class.
		/// </summary>
		public static class Meshes
		{
			#region Methods (1)

			/// <summary>
			/// Loads a mesh whose path has the language code substituted for {0}. The code is
			/// lower-cased first, so "EN" and "en" resolve to the same asset.
			/// </summary>
			private static Mesh LoadLanguageSpecificMesh(string stem, string languageCode)
			{
				// Any exception falls back to the "en" mesh. That includes a null languageCode,
				// which throws at ToLower inside the try. If the "en" mesh load also throws, the
				// exception propagates.
				try
				{
					languageCode = languageCode.ToLower();
					// Example: the stem "Models/MainMenu/Menu/CareerMode/CareerMode_{0}" with code
					// "FR" becomes "CareerMode_fr" before the load.
					return AssetLocator.GetAssetFromResource<Mesh>(stem.Fill(languageCode));
				}
				catch (System.Exception)
				{
					// The caught exception is discarded. The caller cannot tell from the returned
					// mesh whether the requested language or the English mesh was loaded.
					return AssetLocator.GetAssetFromResource<Mesh>(stem.Fill("en"));
				}
			}

			#endregion Methods

			#region Classes (4)

			/// <summary>
			/// The only mesh here that does not depend on an index or a language code.
			/// </summary>
			public static class BatCarousel
			{
				#region Properties (1)

				public static Mesh Shadow
				{
					get { return AssetLocator.GetAssetFromResource<Mesh>("Models/BatCarousel/LOCK_tableShadow"); }
				}

				#endregion Properties
			}

			/// <summary>
			/// Part meshes for the bats. Handles, Rubbers and Skins differ only in the part name
			/// they pass to GetMesh, so one index picks the same bat folder for all three parts.
			/// </summary>
			public static class Bats
			{
				#region Methods (4)

				public static Mesh Handles(int index)
				{
					return GetMesh(index, "handle");
				}

				public static Mesh Rubbers(int index)
				{
					return GetMesh(index, "rubber");
				}

				public static Mesh Skins(int index)
				{
					return GetMesh(index, "skin");
				}

				/// <summary>
				/// The index passes through Collar(0, 8) and then gets a one-based offset. For
				/// example, index 3 opens the folder "bat_04" and looks for the sub-mesh
				/// "bat04_handle".
				/// </summary>
				private static Mesh GetMesh(int index, string name)
				{
					// The +1 is applied after Collar, so the folder number is always one more than
					// whatever Collar returns for the index. The same number then appears in the
					// folder name and in the sub-mesh name.
					var batIndex = (index).Collar(0, 8) + 1;

					// LoadAll returns every mesh in the bat folder. Only the one whose name
					// matches is returned, and the result is null if none matches.
					return Resources.LoadAll<Mesh>("Models/Bats/bat_{0:00}".Fill(batIndex)).FirstOrDefault(m => m.name == "bat{0:00}_{1}".Fill(batIndex, name));
				}

				#endregion Methods
			}

			/// <summary>
			/// Each menu item has its own mesh per language. The default "en" applies only when the
			/// argument is omitted; an explicit null still reaches LoadLanguageSpecificMesh, throws
			/// at ToLower and falls back to English.
			/// </summary>
			public static class MainMenu
			{
				#region Methods (6)

				public static Mesh Career(string languageCode = "en")
				{
					// Example: Career("FR") asks for CareerMode_fr and, if that load throws, loads
					// CareerMode_en instead.
					return LoadLanguageSpecificMesh("Models/MainMenu/Menu/CareerMode/CareerMode_{0}", languageCode);
				}

				public static Mesh Multiplayer(string languageCode = "en")
				{
					return LoadLanguageSpecificMesh("Models/MainMenu/Menu/MultiplayerMode/MultiplayerMode_{0}", languageCode);
				}

				public static Mesh QuickGame(string languageCode = "en")
				{
					return LoadLanguageSpecificMesh("Models/MainMenu/Menu/QuickGameMode/QuickGameMode_{0}", languageCode);
				}

				public static Mesh Arcade(string languageCode = "en")
				{
					return LoadLanguageSpecificMesh("Models/MainMenu/Menu/ArcadeMode/ArcadeMode_{0}", languageCode);
				}

				public static Mesh Options(string languageCode = "en")
				{
					return LoadLanguageSpecificMesh("Models/MainMenu/Menu/OptionsMode/OptionsMode_{0}", languageCode);
				}

				/// <summary>
				/// Language generic
				/// </summary>
				public static Mesh ProfileEdit
				{
					// Unlike its siblings, this is a property with no language parameter. It goes
					// straight to AssetLocator, with no lower-casing and no fallback.
					get { return AssetLocator.GetAssetFromResource<Mesh>("Models/MainMenu/ProfileEdit"); }
				}

				#endregion Methods
			}

			/// <summary>
			/// Meshes for the items on the options screen, loaded through the same lower-casing and
			/// "en" fallback as the MainMenu meshes, from the Options subfolder of Models/MainMenu.
			/// </summary>
			public static class OptionsMenu
			{
				#region Methods (4)

				public static Mesh Audio(string languageCode = "en")
				{
					return LoadLanguageSpecificMesh("Models/MainMenu/Options/Audio/Audio_{0}", languageCode);
				}

				public static Mesh Controls(string languageCode = "en")
				{
					return LoadLanguageSpecificMesh("Models/MainMenu/Options/Controls/Controls_{0}", languageCode);
				}

				public static Mesh Tutorial(string languageCode = "en")
				{
					return LoadLanguageSpecificMesh("Models/MainMenu/Options/Tutorial/Tutorial_{0}", languageCode);
				}

				public static Mesh Language(string languageCode = "en")
				{
					return LoadLanguageSpecificMesh("Models/MainMenu/Options/Language/Language_{0}", languageCode);
				}

				#endregion Methods
			}

			#endregion Classes
		}

		/// <summary>
		/// Prefab accessors. Each member passes a literal path to
		/// AssetLocator.GetGameObjectAsPrefab and returns the IPrefab it gets back. Nothing is held
		/// in this class, so every read goes back to AssetLocator.
		/// </summary>
		public static class Models
		{
			#region Properties (7)

			public static IPrefab BatSkinStand
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Models/batSkinStand"); }
			}

			public static IPrefab ConnectionStrength
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Models/connectionStrength"); }
			}

			public static IPrefab Keyboard
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Models/keyboard"); }
			}

			public static IPrefab Leaderboard
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Models/leaderboard"); }
			}

			public static IPrefab OpenAndClosedPadlock
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Models/openAndClosedPadlock"); }
			}

			/// <summary>
			/// PlayerCard and PlayerCardStack are separate prefabs in Models. The Kuto card parts
			/// are in the PlayerCardKuto class further down.
			/// </summary>
			public static IPrefab PlayerCard
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Models/playerCard"); }
			}

			public static IPrefab PlayerCardStack
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Models/playerCardStack"); }
			}

			#endregion Properties

			#region Methods (1)

			/// <summary>
			/// Index 1 to 8 maps to bat_02 to bat_09. Every other value, including 0 and negatives,
			/// loads bat_01.
			/// </summary>
			public static IPrefab Bat(int index)
			{
				// There is no Collar step here, unlike Meshes.Bats.GetMesh. A value without a case
				// is not adjusted; it falls through to the bat_01 return below.
				switch (index)
				{
					case 1:
						return AssetLocator.GetGameObjectAsPrefab("Models/Bats/bat_02");
					case 2:
						return AssetLocator.GetGameObjectAsPrefab("Models/Bats/bat_03");
					case 3:
						return AssetLocator.GetGameObjectAsPrefab("Models/Bats/bat_04");
					case 4:
						return AssetLocator.GetGameObjectAsPrefab("Models/Bats/bat_05");
					case 5:
						return AssetLocator.GetGameObjectAsPrefab("Models/Bats/bat_06");
					case 6:
						return AssetLocator.GetGameObjectAsPrefab("Models/Bats/bat_07");
					case 7:
						return AssetLocator.GetGameObjectAsPrefab("Models/Bats/bat_08");
					case 8:
						return AssetLocator.GetGameObjectAsPrefab("Models/Bats/bat_09");
				}

				// Reached for index 0 and for every index without a case above, negatives
				// included.
				return AssetLocator.GetGameObjectAsPrefab("Models/Bats/bat_01");
			}

			#endregion Methods

			#region Classes (4)

			/// <summary>
			/// Prefabs for the career mode scenes. Awards is the only member that takes an
			/// argument. Unlike the menu mesh loaders, it neither lower-cases the code nor retries
			/// with English.
			/// </summary>
			public static class Career
			{
				#region Properties (40)

				public static IPrefab AccuracyZone
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/AccuracyZone"); }
				}

				public static IPrefab Awards(string languageCode = "en")
				{
					// The code goes into the path unchanged: Awards("EN") asks for Awards_EN, not
					// Awards_en. Nothing here catches a failed load or tries "en" afterwards.
					return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Awards/Awards_{0}".Fill(languageCode));
				}

				public static IPrefab GameCenter
				{
					// GameCenter, GameCircle and PlayGames are three separate icon prefabs under
					// Awards/Icons. The choice between them is made by the caller.
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Awards/Icons/GameCenter"); }
				}

				public static IPrefab GameCircle
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Awards/Icons/GameCircle"); }
				}

				public static IPrefab HalfTableTargets
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/HalfTableTargets"); }
				}

				public static IPrefab LeagueTable
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/LeagueTable"); }
				}

				/// <summary>
				/// The property names and asset names differ here. LittleDude loads LittleHouseDude
				/// and, further down, LittleWall loads LittleHouseWall.
				/// </summary>
				public static IPrefab LittleDude
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/LittleHouseDude"); }
				}

				public static IPrefab LittleHouse
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/LittleHouse"); }
				}

				public static IPrefab LittleHouseRearView
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/LittleHouseRearView"); }
				}

				public static IPrefab LittleWall
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/LittleHouseWall"); }
				}

				public static IPrefab PlayGames
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Awards/Icons/PlayGames"); }
				}

				public static IPrefab ReputationSmall
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/ReputationSmall"); }
				}

				public static IPrefab SkittleSequence
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/SkittleSequence"); }
				}

				/// <summary>
				/// SquaresTable loads the prefab named Squares.
				/// </summary>
				public static IPrefab SquaresTable
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Squares"); }
				}

				public static IPrefab Timer
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Timer"); }
				}

				public static IPrefab TournamentKnockout
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/TournamentKnockout"); }
				}

				public static IPrefab TournamentSpecials
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/TournamentSpecials"); }
				}

				public static IPrefab TournamentWindowEdging
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/TournamentWindowEdging"); }
				}

				public static IPrefab Workbench
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Workbench"); }
				}

				#endregion Properties

				#region Classes (1)

				/// <summary>
				/// Nine trophy prefabs, one for each pairing of Knockout, League or Specials with
				/// Club, National or International. Each file name is "Trophy" followed by those
				/// two parts.
				/// </summary>
				public static class Trophies
				{
					#region Properties (12)

					public static IPrefab KnockoutClub
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Trophies/TrophyKnockoutClub"); }
					}

					public static IPrefab KnockoutInternational
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Trophies/TrophyKnockoutInternational"); }
					}

					public static IPrefab KnockoutNational
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Trophies/TrophyKnockoutNational"); }
					}

					public static IPrefab LeagueClub
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Trophies/TrophyLeagueClub"); }
					}

					public static IPrefab LeagueInternational
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Trophies/TrophyLeagueInternational"); }
					}

					public static IPrefab LeagueNational
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Trophies/TrophyLeagueNational"); }
					}

					public static IPrefab SpecialsClub
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Trophies/TrophySpecialsClub"); }
					}

					public static IPrefab SpecialsInternational
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Trophies/TrophySpecialsInternational"); }
					}

					public static IPrefab SpecialsNational
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/CareerMode/Trophies/TrophySpecialsNational"); }
					}

					#endregion Properties
				}

				#endregion Classes
			}

			/// <summary>
			/// Arena model prefabs, each with the MOD_ENV_ prefix. Every arena except Nightclub
			/// also has a collider prefab under the same property name in Prefabs.ArenaColliders.
			/// </summary>
			public static class Enivornments
			{
				#region Properties (9)

				public static IPrefab ArtsCentre
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Environments/MOD_ENV_artsCentre"); }
				}

				public static IPrefab Bounce
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Environments/MOD_ENV_bounce"); }
				}

				public static IPrefab BoysBrigade
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Environments/MOD_ENV_boysBrigade"); }
				}

				public static IPrefab ChurchHall
				{
					// The churchhall asset name is all lower case, unlike the camel-case names of
					// the other environment prefabs.
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Environments/MOD_ENV_churchhall"); }
				}

				public static IPrefab DanceStudio
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Environments/MOD_ENV_danceStudio"); }
				}

				public static IPrefab DgOne
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Environments/MOD_ENV_dgOne"); }
				}

				public static IPrefab Dttc
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Environments/MOD_ENV_dttc"); }
				}

				public static IPrefab Garage
				{
					// The garage arena also has cube maps, which CubeMaps.KutoGarage loads by name
					// from CubeMaps/Garage.
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Environments/MOD_ENV_garage"); }
				}

				public static IPrefab Nightclub
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Environments/MOD_ENV_nightclub"); }
				}

				#endregion Properties
			}

			/// <summary>
			/// Quick game panel prefabs, plus nested groups for the arcade and options screens.
			/// </summary>
			public static class MainMenu
			{
				#region Properties (2)

				public static IPrefab QuickGameSettingsPanel
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/MainMenu/QuickGameSettingsPanel"); }
				}

				public static IPrefab QuickGameVersusPanel
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/MainMenu/QuickGameVersusPanel"); }
				}

				#endregion Properties

				#region Classes (2)

				public static class Arcade
				{
					#region Properties (3)

					public static IPrefab ArcadeStands
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MainMenu/Arcade/ArcadeStands"); }
					}

					public static IPrefab ArcadeStandsModalDialogShapes
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MainMenu/Arcade/ArcadeStandsModalDialogShapes"); }
					}

					public static IPrefab RobotAdvanced
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MainMenu/Arcade/RobotAdvanced"); }
					}

					#endregion Properties
				}

				public static class Options
				{
					#region Properties (3)

					public static IPrefab BooksStack
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MainMenu/Options/BooksStack"); }
					}

					public static IPrefab Credits
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MainMenu/Options/Credits"); }
					}

					public static IPrefab Language
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MainMenu/Options/Language"); }
					}

					#endregion Properties
				}

				#endregion Classes
			}

			/// <summary>
			/// Match prefabs. The three scorer prefabs load from Models/Scorers rather than
			/// Models/Match, although they are grouped here.
			/// </summary>
			public static class Match
			{
				#region Properties (6)

				public static IPrefab BoostMatch
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Match/BoostMatch"); }
				}

				public static IPrefab BoostRefill
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Match/BoostRefill"); }
				}

				public static IPrefab EventDescriptionPanel
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Match/EventDescriptionPanel"); }
				}

				public static IPrefab ScorerMachine
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Scorers/SCORER_MACHINE"); }
				}

				public static IPrefab ScorerOcclusion
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Scorers/SCORER_OCCLUSION"); }
				}

				public static IPrefab ScorerTable
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Scorers/SCORER_TABLE"); }
				}

				#endregion Properties
			}

			/// <summary>
			/// Kuto card prefabs. Backdrop matches Textures.Miletix.Backdrop, which maps each
			/// PlayerCards value to the backdrop texture of the same name.
			/// </summary>
			public static class PlayerCardKuto
			{
				#region Properties (1)

				public static IPrefab Kuto
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/PlayerCardKuto/kuto"); }
				}

				#endregion Properties

				#region Methods (1)

				/// <summary>
				/// Any card not listed, including the club card, gets the club backdrop.
				/// </summary>
				public static IPrefab Backdrop(PlayerCards card)
				{
					// Example: NationalCard loads backdropNational, while any value without a case
					// above loads backdropClub.
					switch (card)
					{
						case PlayerCards.GoldCard:
							return AssetLocator.GetGameObjectAsPrefab("Models/PlayerCardKuto/Backdrop/backdropGold");
						case PlayerCards.NationalCard:
							return AssetLocator.GetGameObjectAsPrefab("Models/PlayerCardKuto/Backdrop/backdropNational");
						case PlayerCards.InternationalCard:
							return AssetLocator.GetGameObjectAsPrefab("Models/PlayerCardKuto/Backdrop/backdropInternational");
						case PlayerCards.WorldChampCard:
							return AssetLocator.GetGameObjectAsPrefab("Models/PlayerCardKuto/Backdrop/backdropWorld");
						default:
							return AssetLocator.GetGameObjectAsPrefab("Models/PlayerCardKuto/Backdrop/backdropClub");
					}
				}

				#endregion Methods
			}

			/// <summary>
			/// Table prefabs. Folded and Table each map an index through rules fixed in code, and
			/// the two methods do not use the same rule.
			/// </summary>
			public static class Tables
			{
				#region Properties (2)

				public static IPrefab Occlusion
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_OCCLUSION"); }
				}

				public static IPrefab Reflection
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_REFLECTION_008"); }
				}

				#endregion Properties

				#region Methods (2)

				/// <summary>
				/// Only index 6 has its own folded model (TABLE_FOLDED_007). Every other index uses
				/// TABLE_FOLDED_001.
				/// </summary>
				public static IPrefab Folded(int index)
				{
					// Example: Folded(6) loads TABLE_FOLDED_007, the same number as Table(6),
					// which loads TABLE_007. Folded(3) loads TABLE_FOLDED_001.
					if (index == 6)
					{
						return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_FOLDED_007");
					}

					return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_FOLDED_001");
				}

				/// <summary>
				/// Indices 1 to 8 map one ahead to TABLE_002 to TABLE_009. Index 17 is the only
				/// entry outside that run and loads TABLE_006_GT. Every other value, 0 included,
				/// loads TABLE_001.
				/// </summary>
				public static IPrefab Table(int index)
				{
					// Example: Table(5) loads TABLE_006, Table(17) loads TABLE_006_GT, and
					// Table(9) or Table(-1) loads TABLE_001.
					switch (index)
					{
						case 1:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_002");
						case 2:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_003");
						case 3:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_004");
						case 4:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_005");
						case 5:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_006");
						case 6:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_007");
						case 7:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_008");
						case 8:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_009");
						case 17:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_006_GT");
						default:
							return AssetLocator.GetGameObjectAsPrefab("Models/Tables/TABLE_001");
					}
				}

				#endregion Methods
			}
			/// <summary>
			/// Prefabs for two mini-games. Both groups name their meter PercentageBar, but the
			/// asset names differ: "scorer" for GlassTable and "zoneFightPowerBar" for ZoneFight.
			/// </summary>
			public static class MiniGames
			{
				#region Classes (2)

				public static class GlassTable
				{
					#region Properties (3)

					public static IPrefab PercentageBar
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/GlassTable/scorer"); }
					}

					public static IPrefab Table
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/GlassTable/table"); }
					}

					public static IPrefab Targets
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/GlassTable/targets"); }
					}

					#endregion Properties
				}

				/// <summary>
				/// One prefab per target kind plus the power bar. Each target asset is named
				/// "target" followed by the kind.
				/// </summary>
				public static class ZoneFight
				{
					#region Properties (13)

					public static IPrefab PercentageBar
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/zoneFightPowerBar"); }
					}

					public static IPrefab TargetBlast
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetBlast"); }
					}

					public static IPrefab TargetDeflect
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetDeflect"); }
					}

					public static IPrefab TargetDoubler
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetDoubler"); }
					}

					public static IPrefab TargetFacepunch
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetFacepunch"); }
					}

					public static IPrefab TargetFlare
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetFlare"); }
					}

					public static IPrefab TargetFreeze
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetFreeze"); }
					}

					public static IPrefab TargetHealth
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetHealth"); }
					}

					public static IPrefab TargetJab
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetJab"); }
					}

					public static IPrefab TargetPoison
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetPoison"); }
					}

					public static IPrefab TargetPortal
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetPortal"); }
					}

					public static IPrefab TargetScale
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Models/MiniGames/ZoneFight/targetScale"); }
					}

					#endregion Properties
				}

				#endregion Classes
			}

			#endregion Classes
		}

		/// <summary>
		/// PhysicMaterial assets. Each read asks AssetLocator again and nothing is held here, so
		/// code that assigns one material to many colliders can read it once and reuse the value.
		/// </summary>
		public static class PhysicsMaterials
		{
			#region Properties (3)

			public static PhysicMaterial LittleWall
			{
				get { return AssetLocator.GetAssetFromResource<PhysicMaterial>("PhysicsMaterials/LittleWall"); }
			}

			public static PhysicMaterial Skittle
			{
				get { return AssetLocator.GetAssetFromResource<PhysicMaterial>("PhysicsMaterials/Skittle"); }
			}

			public static PhysicMaterial ThrownBat
			{
				get { return AssetLocator.GetAssetFromResource<PhysicMaterial>("PhysicsMaterials/ThrownBat"); }
			}

			#endregion Properties
		}

		/// <summary>
		/// Prefabs from the Prefabs folder, mostly collider sets and simple shapes. Match.Ball and
		/// Match.BallShadow build a Prefab from a plain GameObject load; every other member here
		/// uses GetGameObjectAsPrefab.
		/// </summary>
		public static class Prefabs
		{
			#region Properties (9)

			public static IPrefab BatCollider
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/BatCollider"); }
			}

			public static IPrefab Colliders
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/Colliders"); }
			}

			public static IPrefab CollidersSquares
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/CollidersSquares"); }
			}

			public static IPrefab Cube
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/Cube"); }
			}

			public static IPrefab Cylinder
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/Cylinder"); }
			}

			public static IPrefab RobotColliders
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/RobotColliders"); }
			}

			public static IPrefab RobotEnvironmentColliders
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/RobotEnvironmentColliders"); }
			}

			public static IPrefab TableScorer
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/TableScorer"); }
			}

			public static IPrefab TournamentCamera
			{
				get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/TournamentCamera"); }
			}

			#endregion Properties

			#region Classes (2)

			/// <summary>
			/// Collider prefabs for each arena, named after the arena with a "Colliders" suffix.
			/// Their property names match those in Models.Enivornments, so code can select both for
			/// the same arena by one name.
			/// </summary>
			public static class ArenaColliders
			{
				#region Properties (9)

				public static IPrefab ArtsCentre
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/ArenaColliders/ArtsCentreColliders"); }
				}

				public static IPrefab Bounce
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/ArenaColliders/BounceColliders"); }
				}

				public static IPrefab BoysBrigade
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/ArenaColliders/BoysBrigadeColliders"); }
				}

				public static IPrefab ChurchHall
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/ArenaColliders/ChurchHallColliders"); }
				}

				public static IPrefab DanceStudio
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/ArenaColliders/DanceStudioColliders"); }
				}

				public static IPrefab DgOne
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/ArenaColliders/DgOneColliders"); }
				}

				public static IPrefab Dttc
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/ArenaColliders/DttcColliders"); }
				}

				public static IPrefab Garage
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/ArenaColliders/GarageColliders"); }
				}

				#endregion Properties
			}

			public static class MainMenu
			{
				#region Properties (3)

				public static IPrefab BatLockWithShadow
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/MainMenu/BatLockWithShadow"); }
				}

				public static IPrefab Binders
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/MainMenu/Binders"); }
				}

				public static IPrefab Trophies
				{
					get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/MainMenu/Trophies"); }
				}

				#endregion Properties

				#region Classes (1)

				public static class Options
				{
					#region Properties (2)

					public static IPrefab Audio
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/MainMenu/Options/Audio"); }
					}

					public static IPrefab Controls
					{
						get { return AssetLocator.GetGameObjectAsPrefab("Prefabs/MainMenu/Options/Controls"); }
					}

					#endregion Properties
				}

				#endregion Classes
			}

			public static class Match
			{
				#region Properties (2)

				public static IPrefab Ball
				{
					// Wraps a plain resource load in Prefab instead of going through
					// GetGameObjectAsPrefab like the other entries.
					get { return new Prefab(AssetLocator.GetAssetFromResource<GameObject>("Prefabs/Match/Ball")); }
				}

				/// <summary>
				/// Built the same way as Ball: a plain GameObject load wrapped in a new Prefab on
				/// every read.
				/// </summary>
				public static IPrefab BallShadow
				{
					get { return new Prefab(AssetLocator.GetAssetFromResource<GameObject>("Prefabs/Match/BallShadow")); }
				}

				#endregion Properties
			}

			#endregion Classes
		}

		/// <summary>
		/// Shader accessors. Most forward to UnityAssets.Shaders. AlphaSelfIllumColourMultiplier,
		/// AlphaSelfIllumColourMultiplierAlphaCombine, SelfIllumColourMultiplier and
		/// SelfIllumNoCull load from this project's Shaders folder instead.
		/// </summary>
		public static class Shaders
		{
			#region Properties (16)

			public static Shader AlphaSelfIllum
			{
				get { return UnityAssets.Shaders.AlphaSelfIllum; }
			}

			public static Shader AlphaSelfIllumAlphaCombine
			{
				get { return UnityAssets.Shaders.AlphaSelfIllumAlphaCombine; }
			}

			public static Shader AlphaSelfIllumAlphaCombineWithDepth
			{
				get { return UnityAssets.Shaders.AlphaSelfIllumAlphaCombineWithDepth; }
			}

			public static Shader AlphaSelfIllumAlphaCombineWithMultiplier
			{
				get { return UnityAssets.Shaders.AlphaSelfIllumAlphaCombineWithMultiplier; }
			}

			public static Shader AlphaSelfIllumColourCombine
			{
				get { return UnityAssets.Shaders.AlphaSelfIllumColourCombine; }
			}

			/// <summary>
			/// Unlike most shaders in this class, this one is loaded from this project's resources
			/// rather than from UnityAssets.Shaders.
			/// </summary>
			public static Shader AlphaSelfIllumColourMultiplier
			{
				get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumColourMultiplier"); }
			}

			public static Shader AlphaSelfIllumColourMultiplierAlphaCombine
			{
				get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumColourMultiplierAlphaCombine"); }
			}

			public static Shader AlphaSelfIllumColourOverride
			{
				get { return UnityAssets.Shaders.AlphaSelfIllumColourOverride; }
			}

			public static Shader AlphaSelfIllumForRenderTexture
			{
				get { return UnityAssets.Shaders.AlphaSelfIllumForRenderTexture; }
			}

			public static Shader AlphaSelfIllumGreyScale
			{
				get { return UnityAssets.Shaders.AlphaSelfIllumGreyScale; }
			}

			public static Shader AlphaSelfIllumWithDepth
			{
				get { return UnityAssets.Shaders.AlphaSelfIllumWithDepth; }
			}

			public static Shader SelfIllum
			{
				get { return UnityAssets.Shaders.SelfIllum; }
			}

			public static Shader SelfIllumColourCombine
			{
				get { return UnityAssets.Shaders.SelfIllumColourCombine; }
			}

			public static Shader SelfIllumColourMultiplier
			{
				// SelfIllumColourMultiplier and SelfIllumNoCull come from this project's Shaders
				// folder, while the SelfIllum entries next to them come from UnityAssets.Shaders.
				get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/SelfIllumColourMultiplier"); }
			}

			public static Shader SelfIllumNoCull
			{
				get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/SelfIllumNoCull"); }
			}

			public static Shader SelfIllumNoDepth
			{
				get { return UnityAssets.Shaders.SelfIllumNoDepth; }
			}

			#endregion Properties

			#region Classes (2)

			/// <summary>
			/// Shaders from Shaders/Custom. Textures uses SeparateAlphaMask itself, in the
			/// temporary alpha-mask loader, where it sets _MainTex and _Alpha on a material built
			/// from this shader.
			/// </summary>
			public static class Custom
			{
				#region Properties (14)

				public static Shader AccuracyZones
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/AccuracyZones"); }
				}

				public static Shader AdditiveBlendTextures
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/AdditiveBlendTextures"); }
				}

				public static Shader AdditiveBlendTexturesWithAlpha
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/AdditiveBlendTexturesWithAlpha"); }
				}

				public static Shader AlphaRefAdd
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/AlphaRefAdd"); }
				}

				public static Shader AlphaSourceRefAdd
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/AlphaSourceRefAdd"); }
				}

				public static Shader FlashingBoost
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/FlashingBoost"); }
				}

				public static Shader HorizontalSplitPanel
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/HorizontalSplitPanel"); }
				}
				/// <summary>
				/// PublicAPI marks this member as meant for use from outside, so code analysers
				/// that flag unreferenced members leave it alone.
				/// </summary>
				[PublicAPI]
				public static Shader HorizontalSplitPanelWithAlpha
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/HorizontalSplitPanelWithAlpha"); }
				}

				public static Shader HumanBat
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/HumanBat"); }
				}

				public static Shader LinearGradient
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/LinearGradient"); }
				}

				public static Shader RefAdd
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/RefAdd"); }
				}

				public static Shader SeparateAlphaMask
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/SeparateAlphaMask"); }
				}

				public static Shader TwoTexVertSplit
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/TwoTexVertSplit"); }
				}

				public static Shader Vignette
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/Vignette"); }
				}

				#endregion Properties
			}

			/// <summary>
			/// Shaders under Shaders/Text. Molot has its own shader here, just as it has its own
			/// font in Fonts.
			/// </summary>
			public class TextShaders
			{
				#region Properties (5)

				public static Shader Molot
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/Molot"); }
				}

				public static Shader Text
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/Text"); }
				}

				public static Shader TextWithStroke
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/TextWithStroke"); }
				}

				public static Shader TextWithFill
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/TextWithFill"); }
				}

				public static Shader TextWithStrokeAndFill
				{
					get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/TextWithStrokeAndFill"); }
				}

				#endregion Properties
			}

			#endregion Classes
		}

		/// <summary>
		/// A const string, so its value is compiled into each caller. Changing it means rebuilding
		/// every assembly that reads it.
		/// </summary>
		public static class Tags
		{
			public const string Environment = "Environment";
		}

		/// <summary>
		/// Texture access. Most members cache their Texturino either in a static field or in store,
		/// and reload only when the previous texture has been unloaded.
		/// </summary>
		public static class Textures
		{
			#region Fields (8)

			/// <summary>
			/// Assigned once in the static constructor. Atlases.Flag uses it to decide whether an
			/// id has its own flag atlas.
			/// </summary>
			private static readonly IFlagRepo flagRepo;
			/// <summary>
			/// Used only by LoadAlphaMaskedTextureNatively, which hands it the sized width and
			/// height and both resolved paths.
			/// </summary>
			private static readonly INativeTextureLoader nativeTextureLoader;
			/// <summary>
			/// Path-keyed cache shared by LoadAlphaMaskedTextureNatively and the keyed LoadTexture
			/// overload. Both write to this one dictionary, so the same path used through either
			/// method maps to a single entry.
			/// </summary>
			private static readonly Dictionary<string, ITexturino> store = new Dictionary<string, ITexturino>();

			/// <summary>
			/// Cache slots passed by ref to the loader helpers. A null slot means nothing has been
			/// loaded yet.
			/// </summary>
			private static ITexturino connectionStrength;
			private static ITexturino dialogTick;
			private static ITexturino disconnect;
			private static ITexturino keyboard;

			#endregion Fields

			#region Constructors (1)

			/// <summary>
			/// Runs once, on first use of any member of Textures. It resolves the loader and the
			/// flag repository before any property can reach LoadAlphaMaskedTextureNatively or
			/// Atlases.Flag.
			/// </summary>
			static Textures()
			{
				// Static readonly fields can only be assigned in their initialiser or in the
				// static constructor, so both dependencies are fetched here with SL.Get.
				nativeTextureLoader = SL.Get<INativeTextureLoader>();
				flagRepo            = SL.Get<IFlagRepo>();
			}

			#endregion Constructors

			#region Properties (25)

			public static ITexturino ConnectionStrength
			{
				get
				{
					// LoadTexture with a ref delegates to UnityAssets.Textures.LoadTexture rather
					// than to the store used by path-keyed loads.
					return LoadTexture(ref connectionStrength, () => AssetLocator.GetResolutionDependentAssetFromResource<Texture>("Textures/ConnectionStrength"));
				}
			}

			public static ITexturino DialogTick
			{
				// Goes through the path-keyed store, so the dialogTick field declared above is not
				// used by this property.
				get { return LoadAlphaMaskedTextureNatively("Textures/DialogTick", 120, 121); }
			}

			/// <summary>
			/// Cached in the disconnect field. The native load, sized from 65 by 68 through the SX
			/// and SY casts, runs again only after the cached Texturino reports IsUnloaded.
			/// </summary>
			public static ITexturino Disconnect
			{
				get
				{
					return LoadTextureNatively(
						ref disconnect,
						() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Disconnect", (float)(SX)65f, (float)(SY)68f), "Disconnect");
				}
			}

			/// <summary>
			/// Same caching as Disconnect, with a 256 by 256 request through the SX and SY casts.
			/// </summary>
			public static ITexturino Keyboard
			{
				get
				{
					return LoadTextureNatively(
						ref keyboard,
						() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Keyboard", (float)(SX)256f, (float)(SY)256f), "Keyboard");
				}
			}

			/// <summary>
			/// Lower-cases the code before the load, outside the try in
			/// LoadLanguageSpecificTexture. A null languageCode therefore throws here and does not
			/// fall back to "en".
			/// </summary>
			public static Texture MainMenu3DText(string languageCode = "en")
			{
				languageCode = languageCode.ToLower();

				// Both 3D text textures are requested at 2048 by 1024 as RGB24 and are not cached,
				// so each call loads again. Example: MainMenu3DText("FR") asks for
				// 3DTEXT_mainMenu_fr and, if that throws, 3DTEXT_mainMenu_en.
				return LoadLanguageSpecificTexture(
					"Textures/MainMenu/3DTEXT_mainMenu_{0}",
					languageCode,
					2048,
					1024,
					TextureFormat.RGB24);
			}

			/// <summary>
			/// Same lower-casing as MainMenu3DText. A null code throws here, before any fallback.
			/// </summary>
			public static Texture Option3DText(string languageCode = "en")
			{
				languageCode = languageCode.ToLower();

				// Same size, format and fallback as MainMenu3DText, read from the Options folder.
				return LoadLanguageSpecificTexture(
					"Textures/Options/3DTEXT_options_{0}",
					languageCode,
					2048,
					1024,
					TextureFormat.RGB24);
			}

			/// <summary>
			/// DialogTick, PrivacyPolicyIcon and TargetedAds all request 120 by 121 through the
			/// alpha-masked store. Each uses its own path, so each gets its own entry.
			/// </summary>
			public static ITexturino PrivacyPolicyIcon
			{
				get { return LoadAlphaMaskedTextureNatively("Textures/PrivacyPolicy", 120, 121); }
			}

			public static ITexturino RandomBoostGiveaway
			{
				// Example: the first read loads the RandomBoostGiveaway colour image and its Mask
				// variant, sized from 216 by 476 through the SX and SY casts. Later reads return
				// that entry while it reports StillLoaded.
				get { return LoadAlphaMaskedTextureNatively("Textures/Atlases/RandomBoostGiveaway", 216, 476); }
			}

			/// <summary>
			/// SolidBlack and SolidLight come from ProceduralAssets rather than from a file.
			/// </summary>
			public static Texture SolidBlack
			{
				get { return ProceduralAssets.Textures.SolidBlack; }
			}

			public static Texture SolidLight
			{
				get { return ProceduralAssets.Textures.SolidLight; }
			}

			public static ITexturino TargetedAds
			{
				get { return LoadAlphaMaskedTextureNatively("Textures/ImprovedAds", 120, 121); }
			}

			/// <summary>
			/// Vignette and VignetteMask are plain resource loads, with no Texturino wrapper and no
			/// cache in this class.
			/// </summary>
			public static Texture Vignette
			{
				get { return AssetLocator.GetAssetFromResource<Texture>("Textures/Vignette"); }
			}

			public static Texture VignetteMask
			{
				get { return AssetLocator.GetAssetFromResource<Texture>("Textures/VignetteMask"); }
			}

			#endregion Properties

			#region Methods (11)

			/// <summary>
			/// Loads a colour image and its alpha mask through the native loader and caches the
			/// result in store, keyed by path. The key does not include width, height or alphaPath.
			/// A later call with the same path but a different size or mask gets the first cached
			/// texture back for as long as it is still loaded.
			/// </summary>
			public static ITexturino LoadAlphaMaskedTextureNatively(string path, int width, int height, string alphaPath = null, string alphaExt = "png")
			{
				ITexturino ret;

				// A cached entry is reused only while StillLoaded holds. A stale entry has to be
				// removed first, because Dictionary.Add below throws on a key that is already
				// present.
				if (store.TryGetValue(path, out ret))
				{
					if (ret.StillLoaded)
					{
						return ret;
					}

					store.Remove(path);
				}

				// The requested size passes through the SX and SY casts before it is truncated to
				// int. The width and height handed to the native loader are therefore the
				// converted values, not the raw arguments.
				var w = (int)(float)(SX)(float)width;
				var h = (int)(float)(SY)(float)height;

				// The colour path is resolved at Resolution.TargetSize. alphaExt does not affect
				// either path; it is only passed through to the native loader.
				var texturePath = AssetLocator.GetResolutionPath(path, Resolution.TargetSize);
				// With no explicit alphaPath, the mask is the "Mask" variant of the colour path at
				// the same target resolution. Otherwise the given alphaPath is resolved at that
				// resolution.
				var alphaTexturePath = alphaPath.IsNullOrEmpty() ? AssetLocator.GetResolutionPath(path, Resolution.TargetSize, "Mask") : AssetLocator.GetResolutionPath(alphaPath, Resolution.TargetSize);

				// This Texturino is built without a removal callback. The store entry stays until
				// a later lookup finds it unloaded and removes it.
				ret = new Texturino(nativeTextureLoader.LoadAlphaMasked(w, h, texturePath, alphaTexturePath, alphaExt));

				// Add cannot meet an existing key here: any earlier entry for path was either
				// returned above or removed. If the native load throws, nothing is added and the
				// next call tries again.
				store.Add(path, ret);

				return ret;
			}

			/// <summary>
			/// Combines a colour image and a separate alpha image into one ARGB32 Texture2D by
			/// rendering through the SeparateAlphaMask shader. Both source images are cached in
			/// store by their own paths, with destroy set to true.
			/// </summary>
			public static Texture2D TempCommonAlphaMaskedLoaderWhilstWeDetermineIfWeAreGoingToDoThisNatively(int width, int height, string mPath, string aPath, string alphaExt)
			{
				// GetTemporary takes a pooled render texture with a 24-bit depth buffer. It has to
				// go back through ReleaseTemporary, which happens below once the pixels are read.
				var renderTexture = RenderTexture.GetTemporary(width, height, 24);

				// Only a "png" alpha file is read with an alpha channel (RGBA32). Any other
				// extension is read as RGB24.
				var format = alphaExt == "png" ? TextureFormat.RGBA32 : TextureFormat.RGB24;

				// The alpha image is cached under aPath and the colour image under mPath. Because
				// store is keyed by path alone, a later call with another width, height or format
				// gets these first-loaded textures back while they are still loaded.
				ITexturino tAlpha = LoadTexture(aPath, true, () => AssetLocator.GetTextureNatively(aPath, width, height, format, TextureWrapMode.Clamp, FilterMode.Bilinear, alphaExt));
				// The colour image is always read as an RGB24 jpg, whatever alphaExt is.
				ITexturino tMask  = LoadTexture(mPath, true, () => AssetLocator.GetTextureNatively(mPath, width, height, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"));

				// Shaders.Custom.SeparateAlphaMask reads through AssetLocator on every call,
				// because Shaders keeps no cache. A new Material is built for each combined
				// texture.
				Material material = new Material(Shaders.Custom.SeparateAlphaMask);

				// The shader reads the colour from _MainTex and the alpha from _Alpha. These names
				// must match the properties declared in SeparateAlphaMask.
				material.SetTexture("_MainTex", tMask.Texture);
				material.SetTexture("_Alpha", tAlpha.Texture);

				// The result is a new ARGB32 texture without mip maps and is not put in store.
				// Only the two source textures stay cached.
				Texture2D ret = new Texture2D(width, height, TextureFormat.ARGB32, false);

				// Graphics.Blit leaves renderTexture as the active render target. ReadPixels below
				// copies from the active target, so the blit must come first or the pixels read
				// would come from whatever target was active before.
				Graphics.Blit(tMask.Texture, renderTexture, material);

				// Reads the full width by height area into the origin of ret. Apply then uploads
				// the copied pixels to the GPU; without it the texture keeps its old contents when
				// sampled.
				ret.ReadPixels(new Rect(0, 0, width, height), 0, 0);
				ret.Apply();

				// Tells the driver that the render texture's contents will not be needed again
				// before it goes back to the pool.
				renderTexture.DiscardContents();

				// Resets the active target to the back buffer, so later ReadPixels calls or
				// immediate drawing do not use a texture that is going back to the pool.
				RenderTexture.active = null;
				RenderTexture.ReleaseTemporary(renderTexture);

				return ret;
			}

			/// <summary>
			/// Loads the texture for the given language and retries with "en" if the first load
			/// throws for any reason. This method does not lower-case the code; callers do that. If
			/// the "en" load throws as well, that exception reaches the caller.
			/// </summary>
			private static Texture LoadLanguageSpecificTexture(string stem, string languageCode, int width, int height, TextureFormat format)
			{
				try
				{
					// Example: the stem "Textures/Options/3DTEXT_options_{0}" with code "de" loads
					// 3DTEXT_options_de. Clamp wrap and Bilinear filtering are fixed here,
					// whatever the caller wants.
					return AssetLocator.GetTextureNatively(stem.Fill(languageCode), width, height, format, TextureWrapMode.Clamp, FilterMode.Bilinear);
				}
				catch (System.Exception)
				{
					return AssetLocator.GetTextureNatively(stem.Fill("en"), width, height, format, TextureWrapMode.Clamp, FilterMode.Bilinear);
				}
			}

			/// <summary>
			/// Forwards the field and loader unchanged to UnityAssets.Textures.LoadTexture. The
			/// string-keyed overload below is the one that uses store.
			/// </summary>
			private static ITexturino LoadTexture(ref ITexturino t, System.Func<Texture> loader)
			{
				return UnityAssets.Textures.LoadTexture(ref t, loader);
			}

			/// <summary>
			/// Path-keyed cache shared by the bat, Kuto and temporary alpha-mask loaders. The
			/// callback passed to Texturino removes the key once the texture is released, so the
			/// next call loads it again.
			/// </summary>
			private static ITexturino LoadTexture(string key, bool destroy, System.Func<Texture> loader)
			{
				ITexturino ret;

				// An entry found but no longer loaded is removed before the fresh load, because
				// Dictionary.Add would throw on the existing key.
				if (store.TryGetValue(key, out ret))
				{
					if (ret.StillLoaded)
					{
						return ret;
					}

					store.Remove(key);
				}

				// The loader runs only on a miss. Every caller of this overload in the class
				// passes destroy as true.
				ret = new Texturino(loader(), destroy, () => store.Remove(key));

				// If loader throws at the line above, nothing is added, so the next call for the
				// same key tries again.
				store.Add(key, ret);

				return ret;
			}

		    /// <summary>
		    /// Per-field cache: the field passed by ref keeps the Texturino, and the loader runs
		    /// again only when the field is null or its texture reports IsUnloaded.
		    /// </summary>
		    [UsedImplicitly]
			private static ITexturino LoadTextureNatively(ref ITexturino texturino, System.Func<Texture> loader, string name)
			{
				// This cache checks IsUnloaded, while the store-based loaders check StillLoaded.
				// The two kinds of cache rely on different Texturino properties.
				if (texturino != null && !texturino.IsUnloaded)
				{
					return texturino;
				}

				// If loader throws, the ref field keeps its old value, null or an unloaded
				// Texturino, and the next read tries again.
				var texture = loader();

				// The assignment writes through the ref, so the caller's static field keeps the
				// new Texturino for the next access.
				return texturino = new Texturino(texture);
			}

			#endregion Methods

			#region Classes (5)

			/// <summary>
			/// Atlas textures. Most are sized through the SX and SY casts and cached in per-atlas
			/// fields.
			/// </summary>
			public static class Atlases
			{
				#region Fields (23)

				/// <summary>
				/// One slot per cached atlas property, each written through the ref parameter of
				/// LoadTextureNatively or LoadTexture.
				/// </summary>
				private static ITexturino arcadeStickers;
				private static ITexturino batSelector;
				private static ITexturino batSkinSelector;
				private static ITexturino boostRefillAtlas;
				private static ITexturino careerProgressAtlas;
				private static ITexturino controlInformation;
				private static ITexturino dartsOfFuryAtlas;
				private static ITexturino eventDetailsAtlas;
				/// <summary>
				/// Keyed by flag id after unknown ids have been replaced by 0, so it holds at most
				/// one entry per id that flagRepo contains, plus the entry for 0.
				/// </summary>
				private static Dictionary<int, ITexturino> flagAtlases;
				private static ITexturino flagBorder;
				private static ITexturino glassTable;
				private static ITexturino howToPlay;
				private static ITexturino leagueTableAtlas;
				private static ITexturino pauseScreenBackgroundAtlas;
				private static ITexturino pauseScreenEventDetails;
				private static ITexturino pauseScreenForegroundAtlas;
				private static ITexturino resultsAtlas;
				private static ITexturino timesUpAtlas;
				private static ITexturino tournamentWindowEdging;
				private static ITexturino trophiesAtlas;
				private static ITexturino vsConfigurationAtlas;

				#endregion Fields

				#region Methods (1)

				/// <summary>
				/// Returns the flag atlas for id i, with one cached Texturino per id. An id that
				/// flagRepo does not contain is replaced by 0, so every unknown id shares the entry
				/// for flag 000.
				/// </summary>
				public static ITexturino Flag(int i)
				{
					// Reading flagRepo runs the Textures static constructor first if it has not
					// run yet, so the repository is in place before Contains is called.
					if (!flagRepo.Contains(i))
					{
						i = 0;
					}

					// The dictionary is created on first use rather than with the field.
					if (flagAtlases == null)
					{
						flagAtlases = new Dictionary<int, ITexturino>();
					}

					// LoadTextureNatively needs a variable to pass by ref. It starts as the cached
					// value, or null if there is none, and the result is written back under the
					// same id.
					ITexturino t = null;

					if (flagAtlases.ContainsKey(i))
					{
						t = flagAtlases[i];
					}

					// The id is zero-padded to three digits in the path. For example, id 7 loads
					// "Textures/Atlases/Flags/007".
					return flagAtlases[i] = LoadTextureNatively(ref t, () => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/Flags/{0:000}".Fill(i), (float)(SX)128f, (float)(SY)128f), "Flag{0:000}".Fill(i));
				}

				#endregion Methods

				#region Properties (27)

				/// <summary>
				/// Example: the first read asks for 332 by 170 through the SX and SY casts and
				/// keeps the Texturino in arcadeStickers. Later reads return it until it reports
				/// IsUnloaded.
				/// </summary>
				public static ITexturino ArcadeStickers
				{
					get
					{
						return LoadTextureNatively(
							ref arcadeStickers,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/ArcadeStickers", (float)(SX)332f, (float)(SY)170f),
							 "ArcadeStickers");
					}
				}

				public static ITexturino DartsOfFuryAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref dartsOfFuryAtlas,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/DartsOfFuryAtlas", (float)(SX)767f, (float)(SY)500f),
							"DartsOfFuryAtlas");
					}
				}

				/// <summary>
				/// This property caches into the flagBorder field.
				/// </summary>
				public static ITexturino FlagExtras
				{
					get
					{
						return LoadTextureNatively(
							ref flagBorder,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/Flags/FlagExtras", (float)(SX)128f, (float)(SY)128f),
							"FlagExtras");
					}
				}

				public static ITexturino BatSelector
				{
					get
					{
						return LoadTextureNatively(
							ref batSelector,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/BatSelectorAtlas", (float)(SX)341f, (float)(SY)126f),
							"BatSelectorAtlas");
					}
				}

				public static ITexturino BatSkinSelector
				{
					get
					{
						return LoadTextureNatively(
							ref batSkinSelector,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/BatSkinSelector", (float)(SX)512f, (float)(SY)636f),
							"BatSkinSelector");
					}
				}

				/// <summary>
				/// The only atlas in this class loaded with Repeat wrapping. It also passes RGBA32
				/// explicitly.
				/// </summary>
				public static ITexturino BoostRefillAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref boostRefillAtlas,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/BoostRefillAtlas", (float)(SX)512f, (float)(SY)512f, TextureFormat.RGBA32, TextureWrapMode.Repeat),
							"BoostRefillAtlas");
					}
				}

				/// <summary>
				/// Goes through the alpha-masked store rather than a field, so its cache entry is
				/// keyed by path and loaded with its Mask variant.
				/// </summary>
				public static ITexturino BoostRefillDialogAtlas
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Atlases/BoostRefillDialogAtlas", 686, 394); }
				}

				public static ITexturino CareerProgressAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref careerProgressAtlas,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/CareerProgressAtlas", (float)(SX)144f, (float)(SY)42f),
							"CareerProgressAtlas");
					}
				}

				public static ITexturino ControlInformation
				{
					get
					{
						return LoadTextureNatively(
							ref controlInformation,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/ControlInformation", (float)(SX)256f, (float)(SY)256f),
							"ControlInformation");
					}
				}

				public static ITexturino CreditsAtlas
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Atlases/Options/CreditsAtlas", 418, 562); }
				}

				/// <summary>
				/// Not cached: each read loads a new Texture2D.
				/// </summary>
				public static Texture2D DialogAtlas
				{
					get { return AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/DialogAtlas", (float)(SX)337f, (float)(SY)244f); }
				}

				public static ITexturino EventDetailsAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref eventDetailsAtlas,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/EventDetailsAtlas", (float)(SX)756f, (float)(SY)454f),
							"EventDetailsAtlas");
					}
				}

				/// <summary>
				/// GetBoostAtlas and GetBoostDialogAtlas are properties despite the Get prefix.
				/// Each read looks in store first and loads only on a miss.
				/// </summary>
				public static ITexturino GetBoostAtlas
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Atlases/GetBoostAtlas", 504, 190); }
				}

				public static ITexturino GetBoostDialogAtlas
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Atlases/GetBoostDialog", 281, 456); }
				}

				public static ITexturino GlassTableAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref glassTable,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/GlassTable", (float)(SX)128f, (float)(SY)128f),
							"GlassTable");
					}
				}

				public static ITexturino HowToPlayAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref howToPlay,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/HowToPlay", (float)(SX)48f, (float)(SY)130f),
							"HowToPlay");
					}
				}

				/// <summary>
				/// Loaded from resources through the ref overload of LoadTexture, like
				/// TournamentWindowEdging and TrophiesAtlas, rather than through the native loader.
				/// </summary>
				public static ITexturino LeagueTableAtlas
				{
					get { return LoadTexture(ref leagueTableAtlas, () => AssetLocator.GetResolutionDependentAssetFromResource<Texture>("Textures/Atlases/LeagueTableAtlas")); }
				}

				public static ITexturino LessonsAtlas
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Atlases/Lessons", 709, 395); }
				}

				/// <summary>
				/// Not cached: each read loads a new Texture2D.
				/// </summary>
				public static Texture2D Misc
				{
					get { return AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/Misc", (float)(SX)365f, (float)(SY)92f); }
				}

				public static ITexturino PauseScreenBackgroundAtlas
				{
					get
					{
						// The only atlas in this class read as a jpg with Point filtering. The
						// 1024 by 512 request through the SX and SY casts is RGB24, so it has no
						// alpha.
						return LoadTextureNatively(
							ref pauseScreenBackgroundAtlas,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/PauseScreenBackgroundAtlas", (float)(SX)1024f, (float)(SY)512f, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Point, "jpg"),
							"PauseScreenBackgroundAtlas");
					}
				}

				public static ITexturino PauseScreenEventDetails
				{
					get
					{
						return LoadTextureNatively(
							ref pauseScreenEventDetails,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/PauseScreenEventDetails", (float)(SX)186f, (float)(SY)128f),
							"PauseScreenEventDetails");
					}
				}

				public static ITexturino PauseScreenForegroundAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref pauseScreenForegroundAtlas,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/PauseScreenForegroundAtlas", (float)(SX)512f, (float)(SY)256f, TextureFormat.RGBA32, TextureWrapMode.Clamp),
							"PauseScreenForegroundAtlas");
					}
				}

				public static ITexturino RateUsAtlas
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Atlases/RateUsAtlas", 216, 386);
				} }

				public static ITexturino ResultsAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref resultsAtlas,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/ResultsAtlas", (float)(SX)512f, (float)(SY)256f),
							"ResultsAtlas");
					}
				}

				/// <summary>
				/// Not cached: each read loads a new texture.
				/// </summary>
				public static Texture ScorerAtlas
				{
					get { return AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/ScorerAtlas", (float)(SX)512f, (float)(SY)512f); }
				}

				public static ITexturino TimesUpAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref timesUpAtlas,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/TimesUpAtlas", (float)(SX)507f, (float)(SY)440f),
							"TimesUpAtlas");
					}
				}

				public static ITexturino TournamentWindowEdging
				{
					get { return LoadTexture(ref tournamentWindowEdging, () => AssetLocator.GetResolutionDependentAssetFromResource<Texture>("Textures/Atlases/TournamentWindowEdging")); }
				}

				public static ITexturino TrophiesAtlas
				{
					get { return LoadTexture(ref trophiesAtlas, () => AssetLocator.GetResolutionDependentAssetFromResource<Texture>("Textures/Atlases/TrophiesAtlas")); }
				}

				public static ITexturino VsConfigurationAtlas
				{
					get
					{
						return LoadTextureNatively(
							ref vsConfigurationAtlas,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Atlases/VsConfiguration", (float)(SX)512f, (float)(SY)512f),
							 "VsConfiguration");
					}
				}

				#endregion Properties

				#region Classes (1)

				/// <summary>
				/// Four panel atlases read through GetResolutionDependentAssetFromResource with no
				/// cache. Each read asks AssetLocator again.
				/// </summary>
				public static class Panels
				{
					#region Properties (4)

					public static Texture2D BlackAtlas
					{
						get { return AssetLocator.GetResolutionDependentAssetFromResource<Texture2D>("Textures/Atlases/Panels/BlackAtlas"); }
					}

					public static Texture2D ClearAtlas
					{
						get { return AssetLocator.GetResolutionDependentAssetFromResource<Texture2D>("Textures/Atlases/Panels/ClearAtlas"); }
					}

					public static Texture2D GreyAtlas
					{
						get { return AssetLocator.GetResolutionDependentAssetFromResource<Texture2D>("Textures/Atlases/Panels/GreyAtlas"); }
					}

					public static Texture2D RedAtlas
					{
						get { return AssetLocator.GetResolutionDependentAssetFromResource<Texture2D>("Textures/Atlases/Panels/RedAtlas"); }
					}

					#endregion Properties
				}

				#endregion Classes
			}

			/// <summary>
			/// The five ball colours are uncached native loads at 256 by 256 through the SX and SY
			/// casts. Only BounceMark keeps a cache field.
			/// </summary>
			public static class Balls
			{
				#region Fields (1)

				private static ITexturino bounceMark;

				#endregion Fields

				#region Properties (6)

				public static Texture BallBlue
				{
					get { return AssetLocator.GetResolutionDependentTextureNatively("Textures/Balls/BallBlue", (float)(SX)256f, (float)(SY)256f); }
				}

				public static Texture BallOrange
				{
					get { return AssetLocator.GetResolutionDependentTextureNatively("Textures/Balls/BallOrange", (float)(SX)256f, (float)(SY)256f); }
				}

				public static Texture BallRed
				{
					get { return AssetLocator.GetResolutionDependentTextureNatively("Textures/Balls/BallRed", (float)(SX)256f, (float)(SY)256f); }
				}

				public static Texture BallWhite
				{
					get { return AssetLocator.GetResolutionDependentTextureNatively("Textures/Balls/BallWhite", (float)(SX)256f, (float)(SY)256f); }
				}

				public static Texture BallYellow
				{
					get { return AssetLocator.GetResolutionDependentTextureNatively("Textures/Balls/BallYellow", (float)(SX)256f, (float)(SY)256f); }
				}

				public static ITexturino BounceMark
				{
					// BounceMark sits directly in Textures, not in Textures/Balls.
					get { return LoadTexture(ref bounceMark, () => AssetLocator.GetResolutionDependentAssetFromResource<Texture>("Textures/BounceMark")); }
				}

				#endregion Properties
			}

			/// <summary>
			/// Bat part textures, cached in store by full path with destroy set to true. Handles
			/// and Rubbers are 512 by 256 RGB24 jpgs, and Skins are 256 by 256.
			/// </summary>
			public static class Bats
			{
				#region Methods (3)

				/// <summary>
				/// The id is made one-based and zero-padded to two digits. For example, id 4 loads
				/// "Textures/Bats/Handles/bat05_handle". The result is cached in store by that
				/// path.
				/// </summary>
				public static ITexturino Handles(int id)
				{
					var path = "Textures/Bats/Handles/bat{0:00}_handle".Fill(id + 1);

					// There is no Collar step, unlike Meshes.Bats.GetMesh: id -1 gives
					// bat00_handle and id 99 gives bat100_handle.
					return LoadTexture(path, true, () => AssetLocator.GetTextureNatively(path, 512, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"));
				}

				/// <summary>
				/// Same numbering as Handles. For example, id 0 loads "bat01_rubber".
				/// </summary>
				public static ITexturino Rubbers(int id)
				{
					var path = "Textures/Bats/Rubbers/bat{0:00}_rubber".Fill(id + 1);

					return LoadTexture(path, true, () => AssetLocator.GetTextureNatively(path, 512, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"));
				}

				/// <summary>
				/// Ids 0 to 37 each select a named skin. Any other id gets the original skin.
				/// Because the cache key is the path, an unknown id shares the cached texture with
				/// id 0.
				/// </summary>
				public static ITexturino Skins(int id)
				{
					string name;

					switch (id)
					{
						case 0:
							name = "skin_original";
							break;
						case 1:
							name = "skin_suckerPunch";
							break;
						case 2:
							name = "skin_starsAndStripes";
							break;
						case 3:
							name = "skin_comicExplosion";
							break;
						case 4:
							name = "skin_pug";
							break;
						case 5:
							name = "skin_mandolin";
							break;
						case 6:
							name = "skin_football";
							break;
						case 7:
							name = "skin_ninja";
							break;
						case 8:
							name = "skin_joypad";
							break;
						case 9:
							name = "skin_wiffWaff";
							break;
						case 10:
							name = "skin_hypnotic";
							break;
						case 11:
							name = "skin_china";
							break;
						case 12:
							name = "skin_headphones";
							break;
						case 13:
							name = "skin_unionJack";
							break;
						case 14:
							name = "skin_pirate";
							break;
						case 15:
							name = "skin_stars";
							break;
						case 16:
							name = "skin_france";
							break;
						case 17:
							name = "skin_spider";
							break;
						case 18:
							name = "skin_rainbow";
							break;
						case 19:
							name = "skin_germanEagle";
							break;
						case 20:
							name = "skin_mexicanWrestler";
							break;
						case 21:
							name = "skin_grumpyCat";
							break;
						case 22:
							name = "skin_archeryTarget";
							break;
						case 23:
							name = "skin_spaceship";
							break;
						case 24:
							name = "skin_lollipop";
							break;
						case 25:
							name = "skin_shark";
							break;
						case 26:
							name = "skin_torch";
							break;
						case 27:
							name = "skin_australia";
							break;
						case 28:
							name = "skin_canada";
							break;
						case 29:
							name = "skin_knight";
							break;
						case 30:
							name = "skin_iceCream";
							break;
						case 31:
							name = "skin_santa";
							break;
						case 32:
							name = "skin_brazil";
							break;
						case 33:
							name = "skin_turkey";
							break;
						case 34:
							name = "skin_gold";
							break;
						case 35:
							name = "skin_pink";
							break;
						case 36:
							name = "skin_blue";
							break;
						case 37:
							name = "skin_lanrimexChamp";
							break;
						default:
							name = "skin_original";
							break;
					}

					// Example: id 21 gives Textures/Bats/Skins/skin_grumpyCat, loaded as a 256 by
					// 256 RGB24 jpg.
					var path = "Textures/Bats/Skins/" + name;
					return LoadTexture(path, true, () => AssetLocator.GetTextureNatively(path, 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"));
				}

				#endregion Methods
			}

			/// <summary>
			/// Padlock is cached in a field through the resource-based LoadTexture. Shadow is a new
			/// 512 by 512 RGBA32 png load on every read.
			/// </summary>
			public static class BatSelector
			{
				#region Fields (1)

				private static ITexturino padLock;

				#endregion Fields

				#region Properties (2)

				public static ITexturino Padlock
				{
					get { return LoadTexture(ref padLock, () => AssetLocator.GetAssetFromResource<Texture>("Textures/MainMenu/BatSelector/Lock")); }
				}

				public static Texture2D Shadow
				{
					get { return AssetLocator.GetTextureNatively("Textures/MainMenu/BatSelector/CarouselShadow", 512, 512, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png"); }
				}

				#endregion Properties
			}

			/// <summary>
			/// Career mode textures. The trophy images are native jpg loads cached in fields, their
			/// Shadow partners are resource loads through the ref LoadTexture, and the five plain
			/// Shadow properties are uncached resource loads.
			/// </summary>
			public static class CareerMode
			{
				#region Fields (38)

				/// <summary>
				/// Each slot belongs to exactly one property below, so no two properties overwrite
				/// each other's cache.
				/// </summary>
				private static ITexturino accuracyZone;
				private static ITexturino awards;
				private static ITexturino binderClub;
				private static ITexturino binderInternational;
				private static ITexturino binderNational;
				private static ITexturino careerTrophyGroupsClub;
				private static ITexturino careerTrophyGroupsInternational;
				private static ITexturino careerTrophyGroupsNational;
				private static ITexturino careerTrophyKnockoutClub;
				private static ITexturino careerTrophyKnockoutClubShadow;
				private static ITexturino careerTrophyKnockoutInternational;
				private static ITexturino careerTrophyKnockoutInternationalShadow;
				private static ITexturino careerTrophyKnockoutNational;
				private static ITexturino careerTrophyKnockoutNationalShadow;
				private static ITexturino careerTrophyLeagueClub;
				private static ITexturino careerTrophyLeagueClubShadow;
				private static ITexturino careerTrophyLeagueInternational;
				private static ITexturino careerTrophyLeagueInternationalShadow;
				private static ITexturino careerTrophyLeagueNational;
				private static ITexturino careerTrophyLeagueNationalShadow;
				private static ITexturino careerTrophySpecialClubChamps;
				private static ITexturino careerTrophySpecialClubChampsShadow;
				private static ITexturino careerTrophySpecialNatAssess;
				private static ITexturino careerTrophySpecialNatAssessShadow;
				private static ITexturino careerTrophySpecialWorldChamps;
				private static ITexturino careerTrophySpecialWorldChampsShadow;
				private static ITexturino halfTable;
				private static ITexturino littleDude;
				private static ITexturino littleHouse;
				private static ITexturino littleHouseGlassAndShadow;
				private static ITexturino littleHouseRearView;
				private static ITexturino littleWall;
				private static ITexturino skittle;
				private static ITexturino stickersBase;
				private static ITexturino stickersClub;
				private static ITexturino stickersInternational;
				private static ITexturino stickersNational;
				private static ITexturino tournamentGroupBased;
				private static ITexturino tournamentKnockout;
				private static ITexturino trophiesShadow;
				private static ITexturino trophyA;
				private static ITexturino trophyB;
				private static ITexturino trophyC;
				private static ITexturino workbench;

				#endregion Fields

				#region Methods (2)

				/// <summary>
				/// The suffix is chosen by Resolution.Switch from the two arguments, with _960
				/// passed twice. The result is not cached and is wrapped with destroy set to false.
				/// </summary>
				public static ITexturino GetReputation(string _960, string _1920)
				{
					// Example: GetReputation("Small", "Large") loads Reputation_Small or
					// Reputation_Large, whichever string Resolution.Switch returns.
					var ext = Resolution.Switch(_960, _960, _1920);

					var r = AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/Reputation/Reputation_" + ext);

					// destroy is false and there is no removal callback, so this Texturino is not
					// tied to store. A new one is made on every call.
					return new Texturino(r, false, null);
				}

				#endregion Methods

				#region Properties (37)

				public static ITexturino AccuracyZone
				{
					get { return LoadTexture(ref accuracyZone, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/AccuracyZone")); }
				}

				/// <summary>
				/// All languages share the single awards field. Once one language has loaded, other
				/// codes get that same texture until it is unloaded.
				/// </summary>
				public static ITexturino Awards(string languageCode = "en")
				{
					// Lower-cased so the path matches the lower-case asset names. A null code
					// throws here.
					languageCode = languageCode.ToLower();
					return LoadTextureNatively(ref awards, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Awards/Awards_{0}".Fill(languageCode), 1024, 256, TextureFormat.RGB24), "Awards");
				}

				/// <summary>
				/// The three binders use GetHiLoTextureNatively at 512 by 512 as RGB24 jpgs, each
				/// cached in its own field.
				/// </summary>
				public static ITexturino BinderClub
				{
					get
					{
						return LoadTextureNatively(
							ref binderClub,
							() => AssetLocator.GetHiLoTextureNatively("Textures/CareerMode/BinderClub", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
							 "BinderClub");
					}
				}

				public static ITexturino BinderInternational
				{
					get
					{
						return LoadTextureNatively(
							ref binderInternational,
							() => AssetLocator.GetHiLoTextureNatively("Textures/CareerMode/BinderInternational", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
							 "BinderInternational");
					}
				}

				public static ITexturino BinderNational
				{
					get
					{
						return LoadTextureNatively(
							ref binderNational,
							() => AssetLocator.GetHiLoTextureNatively("Textures/CareerMode/BinderNational", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
							 "BinderNational");
					}
				}

				/// <summary>
				/// The trophy images share one form: a 512 by 512 RGB24 jpg from the Trophies
				/// folder, cached in its own field. Each has a matching Shadow property loaded from
				/// resources.
				/// </summary>
				public static ITexturino CareerTrophyGroupsClub
				{
					get { return LoadTextureNatively(ref careerTrophyGroupsClub, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophyGroupsClub", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophyGroupsClub"); }
				}

				public static ITexturino CareerTrophyGroupsInternational
				{
					get { return LoadTextureNatively(ref careerTrophyGroupsInternational, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophyGroupsInternational", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophyGroupsInternational"); }
				}

				public static ITexturino CareerTrophyGroupsNational
				{
					get { return LoadTextureNatively(ref careerTrophyGroupsNational, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophyGroupsNational", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophyGroupsNational"); }
				}

				public static ITexturino CareerTrophyKnockoutClub
				{
					get { return LoadTextureNatively(ref careerTrophyKnockoutClub, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophyKnockoutClub", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophyKnockoutClub"); }
				}

				/// <summary>
				/// The shadows sit in Textures/CareerMode, one folder above the trophy images, and
				/// go through the resource-based LoadTexture.
				/// </summary>
				public static ITexturino CareerTrophyKnockoutClubShadow
				{
					get { return LoadTexture(ref careerTrophyKnockoutClubShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/CareerTrophyKnockoutClubShadow")); }
				}

				public static ITexturino CareerTrophyKnockoutInternational
				{
					get { return LoadTextureNatively(ref careerTrophyKnockoutInternational, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophyKnockoutInternational", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophyKnockoutInternational"); }
				}

				public static ITexturino CareerTrophyKnockoutInternationalShadow
				{
					get { return LoadTexture(ref careerTrophyKnockoutInternationalShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/CareerTrophyKnockoutInternationalShadow")); }
				}

				public static ITexturino CareerTrophyKnockoutNational
				{
					// Unlike the other trophy images, this one passes only the size, so format,
					// wrap, filter and extension come from GetTextureNatively's defaults.
					get { return LoadTextureNatively(ref careerTrophyKnockoutNational, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophyKnockoutNational", 512, 512), "CareerTrophyKnockoutNational"); }
				}

				public static ITexturino CareerTrophyKnockoutNationalShadow
				{
					get { return LoadTexture(ref careerTrophyKnockoutNationalShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/CareerTrophyKnockoutNationalShadow")); }
				}

				public static ITexturino CareerTrophyLeagueClub
				{
					get { return LoadTextureNatively(ref careerTrophyLeagueClub, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophyLeagueClub", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophyLeagueClub"); }
				}

				public static ITexturino CareerTrophyLeagueClubShadow
				{
					get { return LoadTexture(ref careerTrophyLeagueClubShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/CareerTrophyLeagueClubShadow")); }
				}

				public static ITexturino CareerTrophyLeagueInternational
				{
					get { return LoadTextureNatively(ref careerTrophyLeagueInternational, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophyLeagueInternational", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophyLeagueInternational"); }
				}

				public static ITexturino CareerTrophyLeagueInternationalShadow
				{
					get { return LoadTexture(ref careerTrophyLeagueInternationalShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/CareerTrophyLeagueInternationalShadow")); }
				}

				public static ITexturino CareerTrophyLeagueNational
				{
					get { return LoadTextureNatively(ref careerTrophyLeagueNational, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophyLeagueNational", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophyLeagueNational"); }
				}

				public static ITexturino CareerTrophyLeagueNationalShadow
				{
					get { return LoadTexture(ref careerTrophyLeagueNationalShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/CareerTrophyLeagueNationalShadow")); }
				}

				public static ITexturino CareerTrophySpecialClubChamps
				{
					get { return LoadTextureNatively(ref careerTrophySpecialClubChamps, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophySpecialClubChamps", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophySpecialClubChamps"); }
				}

				public static ITexturino CareerTrophySpecialClubChampsShadow
				{
					get { return LoadTexture(ref careerTrophySpecialClubChampsShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/CareerTrophySpecialClubChampsShadow")); }
				}

				public static ITexturino CareerTrophySpecialNatAssess
				{
					get { return LoadTextureNatively(ref careerTrophySpecialNatAssess, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophySpecialNatAssess", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophySpecialNatAssess"); }
				}

				public static ITexturino CareerTrophySpecialNatAssessShadow
				{
					get { return LoadTexture(ref careerTrophySpecialNatAssessShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/CareerTrophySpecialNatAssessShadow")); }
				}

				public static ITexturino CareerTrophySpecialWorldChamps
				{
					get { return LoadTextureNatively(ref careerTrophySpecialWorldChamps, () => AssetLocator.GetTextureNatively("Textures/CareerMode/Trophies/CareerTrophySpecialWorldChamps", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "CareerTrophySpecialWorldChamps"); }
				}

				public static ITexturino CareerTrophySpecialWorldChampsShadow
				{
					get { return LoadTexture(ref careerTrophySpecialWorldChampsShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/CareerTrophySpecialWorldChampsShadow")); }
				}

				public static ITexturino HalfTable
				{
					// Only the size is given here, so format and extension come from
					// GetTextureNatively's defaults.
					get { return LoadTextureNatively(ref halfTable, () => AssetLocator.GetTextureNatively("Textures/CareerMode/HalfTable", 512, 512), "HalfTable"); }
				}

				public static ITexturino LittleDude
				{
					get { return LoadTexture(ref littleDude, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/LittleDude")); }
				}

				public static ITexturino LittleHouse
				{
					// A 1024 by 1024 RGB24 request with the other options left at their defaults.
					// LittleHouseGlassAndShadow below is 512 by 1024 with every option at its
					// default.
					get { return LoadTextureNatively(ref littleHouse, () => AssetLocator.GetTextureNatively("Textures/CareerMode/LittleHouse", 1024, 1024, TextureFormat.RGB24), "LittleHouse"); }
				}

				public static ITexturino LittleHouseGlassAndShadow
				{
					get { return LoadTextureNatively(ref littleHouseGlassAndShadow, () => AssetLocator.GetTextureNatively("Textures/CareerMode/LittleHouseGlassAndShadow", 512, 1024), "LittleHouseGlassAndShadow"); }
				}

				public static ITexturino LittleHouseRearView
				{
					get
					{
						// Sized through the SX and SY casts, unlike the fixed-size house textures
						// beside it.
						return LoadTextureNatively(
							ref littleHouseRearView,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/LittleHouseRearView", (float)(SX)128f, (float)(SY)256f),
							 "LittleHouseRearView");
					}
				}

				public static ITexturino LittleWall
				{
					// The littleWall field and its cache name both use "LittleHouseWall", matching
					// the asset path.
					get { return LoadTextureNatively(ref littleWall, () => AssetLocator.GetTextureNatively("Textures/CareerMode/LittleHouseWall", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "LittleHouseWall"); }
				}

				/// <summary>
				/// The five Shadow properties are uncached resource loads; each read asks
				/// AssetLocator again.
				/// </summary>
				public static Texture ShadowClub
				{
					get { return AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/ShadowClub"); }
				}

				public static Texture ShadowInternational
				{
					get { return AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/ShadowInternational"); }
				}

				public static Texture ShadowNational
				{
					get { return AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/ShadowNational"); }
				}

				public static Texture ShadowUpperInternational
				{
					get { return AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/ShadowUpperInternational"); }
				}

				public static Texture ShadowUpperNational
				{
					get { return AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/ShadowUpperNational"); }
				}

				public static ITexturino Skittle
				{
					get { return LoadTexture(ref skittle, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/Skittle")); }
				}

				public static Texture Squares
				{
					// Neither cached nor wrapped: each read is a new 1024 by 1024 RGB24 native
					// load. SquaresOcclusion below reads from the Tables folder.
					get { return AssetLocator.GetTextureNatively("Textures/CareerMode/Squares", 1024, 1024, TextureFormat.RGB24); }
				}

				public static Texture SquaresNet
				{
					get { return AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/SquaresNet"); }
				}

				public static Texture SquaresOcclusion
				{
					get { return AssetLocator.GetTextureNatively("Textures/Tables/TX_TAB_OCC_squares_001", 256, 256); }
				}

				public static ITexturino StickersBase
				{
					get
					{
						// The four sticker textures and the two tournament textures below all
						// request 512 by 512 through the SX and SY casts, each with its own field.
						return LoadTextureNatively(
							ref stickersBase,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/StickersBase", (float)(SX)512f, (float)(SY)512f), "StickersBase");
					}
				}

				public static ITexturino StickersClub
				{
					get
					{
						return LoadTextureNatively(
							ref stickersClub,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/StickersClub", (float)(SX)512f, (float)(SY)512f), "StickersClub");
					}
				}

				public static ITexturino StickersInternational
				{
					get
					{
						return LoadTextureNatively(
							ref stickersInternational,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/StickersInternational", (float)(SX)512f, (float)(SY)512f), "StickersInternational");
					}
				}

				public static ITexturino StickersNational
				{
					get
					{
						return LoadTextureNatively(
							ref stickersNational,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/StickersNational", (float)(SX)512f, (float)(SY)512f), "StickersNational");
					}
				}

				public static ITexturino TournamentGroupBased
				{
					get
					{
						return LoadTextureNatively(
							ref tournamentGroupBased,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/TournamentGroupBased", (float)(SX)512f, (float)(SY)512f), "TournamentGroupBased");
					}
				}

				public static ITexturino TournamentKnockout
				{
					get
					{
						return LoadTextureNatively(
							ref tournamentKnockout,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/TournamentKnockout", (float)(SX)512f, (float)(SY)512f), "TournamentKnockout");
					}
				}

				public static ITexturino TrophiesShadow
				{
					get { return LoadTexture(ref trophiesShadow, () => AssetLocator.GetAssetFromResource<Texture>("Textures/CareerMode/TrophiesShadow")); }
				}

				public static ITexturino TrophyA
				{
					// TrophyA, TrophyB and TrophyC differ only in path and field.
					get { return LoadTextureNatively(ref trophyA, () => AssetLocator.GetTextureNatively("Textures/CareerMode/TrophyA", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "TrophyA"); }
				}

				public static ITexturino TrophyB
				{
					get { return LoadTextureNatively(ref trophyB, () => AssetLocator.GetTextureNatively("Textures/CareerMode/TrophyB", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "TrophyB"); }
				}

				public static ITexturino TrophyC
				{
					get { return LoadTextureNatively(ref trophyC, () => AssetLocator.GetTextureNatively("Textures/CareerMode/TrophyC", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "TrophyC"); }
				}

				public static ITexturino Workbench
				{
					// Loads its texture from the Environments folder although it sits in
					// CareerMode.
					get { return LoadTextureNatively(ref workbench, () => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Workbench", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Workbench"); }
				}

				#endregion Properties
			}

			/// <summary>
			/// Arena textures. Most go through GetHiLoTextureNatively. Each arena class keeps its
			/// own slots, so identical field names in different arenas refer to separate caches.
			/// </summary>
			public static class Environments
			{
				#region Fields (1)

				private static ITexturino barriers;

				#endregion Fields

				#region Properties (1)

				public static ITexturino Barriers
				{
					// Barriers sits in Environments itself, outside the per-arena classes, so
					// every arena that uses it shares one cached texture.
					get { return LoadTextureNatively(ref barriers, () => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Barriers", 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Barriers"); }
				}

				#endregion Properties

				#region Classes (8)

				public static class ArtsCentre
				{
				    /// <summary>
				    /// These slots are private to ArtsCentre. Its Floor and the Floor of Bounce
				    /// cache separately.
				    /// </summary>
				    private static ITexturino floor;
				    private static ITexturino walls;

					#region Properties (2)

					public static ITexturino Floor
					{
						get
						{
							return LoadTextureNatively(
								ref floor,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/ArtsCentre/TX_ENV_RGB_artscentre_floor", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Floor");
						}
					}

					public static ITexturino Walls
					{
						get
						{
							return LoadTextureNatively(
								ref walls,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/ArtsCentre/TX_ENV_RGB_artscentre_walls", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Walls");
						}
					}

					#endregion Properties
				}

				public static class Bounce
				{
				    private static ITexturino ceiling;
				    private static ITexturino central;
				    private static ITexturino east;
				    private static ITexturino floor;
				    private static ITexturino floorFar;
				    private static ITexturino glass;
				    private static ITexturino west;

					#region Properties (7)

					public static ITexturino Ceiling
					{
						get
						{
							return LoadTextureNatively(
								ref ceiling,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Bounce/TX_ENV_RGB_Ceiling", 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Ceiling");
						}
					}

					public static ITexturino Central
					{
						get
						{
							return LoadTextureNatively(
								ref central,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Bounce/TX_ENV_RGB_Central", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Central");
						}
					}

					public static ITexturino East
					{
						get
						{
							return LoadTextureNatively(
								ref east,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Bounce/TX_ENV_RGB_East", 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"East");
						}
					}

					public static ITexturino Floor
					{
						get
						{
							// Uses the GetHiLoTextureNatively defaults for format and extension,
							// unlike the other Bounce entries.
							return LoadTextureNatively(
								ref floor,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Bounce/TX_ENV_RGB_Floor", 512, 256),
								"Floor");
						}
					}

					public static ITexturino FloorFar
					{
						get
						{
							// FloorFar and Glass use GetTextureNatively rather than the HiLo
							// loader that the rest of Bounce uses.
							return LoadTextureNatively(
								ref floorFar,
								() => AssetLocator.GetTextureNatively("Textures/Environments/Bounce/TX_ENV_RGB_FloorFar", 256, 128, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"FloorFar");
						}
					}

					public static ITexturino Glass
					{
						get
						{
							return LoadTextureNatively(
								ref glass,
								() => AssetLocator.GetTextureNatively("Textures/Environments/Bounce/TX_ENV_RGB_Glass", 32, 32), "Glass");
						}
					}

					public static ITexturino West
					{
						get
						{
							return LoadTextureNatively(
								ref west,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Bounce/TX_ENV_RGB_West", 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"West");
						}
					}

					#endregion Properties
				}

				public static class BoysBrigade
				{
				    private static ITexturino floor;
				    private static ITexturino walls;

					#region Properties (2)

					public static ITexturino Floor
					{
						get
						{
							return LoadTextureNatively(
								ref floor,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/BoysBrigade/TX_ENV_RGB_boysbrigade_floor",
								512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Floor");
						}
					}

					public static ITexturino Walls
					{
						get
						{
							return LoadTextureNatively(
								ref walls,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/BoysBrigade/TX_ENV_RGB_boysbrigade_walls", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Walls");
						}
					}

					#endregion Properties
				}

				public static class ChurchHall
				{
				    private static ITexturino floor;
				    private static ITexturino walls;

					#region Properties (2)

					public static ITexturino Floor
					{
						get
						{
							return LoadTextureNatively(
								ref floor,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/ChurchHall/TX_ENV_RGB_churchhall_floor", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Floor");
						}
					}

					public static ITexturino Walls
					{
						get
						{
							// The walls are requested at 1024 by 1024 here, twice the size of the
							// floor in each dimension.
							return LoadTextureNatively(
								ref walls,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/ChurchHall/TX_ENV_RGB_churchhall_walls", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Walls");
						}
					}

					#endregion Properties
				}

				public static class DanceStudio
				{
				    private static ITexturino exterior;
				    private static ITexturino floor;
				    private static ITexturino walls;

					#region Properties (3)

					public static ITexturino Exterior
					{
						get
						{
							return LoadTextureNatively(
								ref exterior,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/DanceStudio/TX_ENV_RGB_danceStudio_exterior", 512, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Exterior");
						}
					}

					/// <summary>
					/// The only environment texture loaded through GetHiLoMaskedTextureNatively. It
					/// is given a jpg extension and no format.
					/// </summary>
					public static ITexturino Floor
					{
						get
						{
							return LoadTextureNatively(
								ref floor,
								() => AssetLocator.GetHiLoMaskedTextureNatively("Textures/Environments/DanceStudio/TX_ENV_RGB_danceStudio_floor", 512, 512, "jpg"),
								"Floor");
						}
					}

					public static ITexturino Walls
					{
						get
						{
							return LoadTextureNatively(
								ref walls,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/DanceStudio/TX_ENV_RGB_danceStudio_walls", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Walls");
						}
					}

					#endregion Properties
				}

				public static class DgOne
				{
				    private static ITexturino floor;
				    private static ITexturino roof;
				    private static ITexturino walls;

					#region Properties (3)

					public static ITexturino Floor
					{
						get
						{
							return LoadTextureNatively(
								ref floor,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/DgOne/TX_ENV_RGB_dgOne_floor", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Floor");
						}
					}

					public static ITexturino Roof
					{
						get
						{
							return LoadTextureNatively(
								ref roof,
								() => AssetLocator.GetTextureNatively("Textures/Environments/DgOne/TX_ENV_RGB_dgOne_roof", 1024, 1024), "Roof");
						}
					}

					public static ITexturino Walls
					{
						get
						{
							return LoadTextureNatively(
								ref walls,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/DgOne/TX_ENV_RGB_dgOne_walls", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Walls");
						}
					}

					#endregion Properties
				}

				public static class Dttc
				{
				    private static ITexturino floor;
				    private static ITexturino walls;

					#region Properties (2)

					public static ITexturino Floor
					{
						get
						{
							return LoadTextureNatively(
								ref floor,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/DTTC/TX_ENV_RGB_dttc_floor", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Floor");
						}
					}

					public static ITexturino Walls
					{
						get
						{
							return LoadTextureNatively(
								ref walls,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/DTTC/TX_ENV_RGB_dttc_walls", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Walls");
						}
					}

					#endregion Properties
				}

				public static class Garage
				{
				    private static ITexturino floor;
				    private static ITexturino roof;
				    private static ITexturino walls;

					#region Properties (3)

					public static ITexturino Floor
					{
						get
						{
							return LoadTextureNatively(
								ref floor,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Garage/TX_ENV_RGB_garage_floor", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Floor");
						}
					}

					public static ITexturino Roof
					{
						get
						{
							return LoadTextureNatively(
								ref roof,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Garage/TX_ENV_RGB_garage_roof", 512, 512), "Roof");
						}
					}

					public static ITexturino Walls
					{
						get
						{
							return LoadTextureNatively(
								ref walls,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/Garage/TX_ENV_RGB_garage_walls", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Walls");
						}
					}

					#endregion Properties
				}

				/// <summary>
				/// Seven slots, all loaded through GetHiLoTextureNatively as RGB24 jpgs with Clamp
				/// wrap and Bilinear filtering.
				/// </summary>
				public static class NightClub
				{
				    private static ITexturino ceiling;
				    private static ITexturino ceilingFade;
				    private static ITexturino central;
				    private static ITexturino east;
				    private static ITexturino floor;
				    private static ITexturino floorFar;
				    private static ITexturino west;

					#region Properties (7)

					public static ITexturino Ceiling
					{
						get
						{
							return LoadTextureNatively(
								ref ceiling,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/NightClub/TX_ENV_RGB_Ceiling", 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Ceiling");
						}
					}

					public static ITexturino CeilingFade
					{
						get
						{
							return LoadTextureNatively(
								ref ceilingFade,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/NightClub/TX_ENV_RGB_CeilingFade", 128, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								 "CeilingFade");
						}
					}

					public static ITexturino Central
					{
						get
						{
							return LoadTextureNatively(
								ref central,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/NightClub/TX_ENV_RGB_Central", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Central");
						}
					}

					public static ITexturino East
					{
						get
						{
							return LoadTextureNatively(
								ref east,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/NightClub/TX_ENV_RGB_East", 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"East");
						}
					}

					public static ITexturino Floor
					{
						get
						{
							return LoadTextureNatively(
								ref floor,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/NightClub/TX_ENV_RGB_Floor", 512, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"Floor");
						}
					}

					public static ITexturino FloorFar
					{
						get
						{
							return LoadTextureNatively(
								ref floorFar,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/NightClub/TX_ENV_RGB_FloorFar", 256, 128, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"FloorFar");
						}
					}

					public static ITexturino West
					{
						get
						{
							return LoadTextureNatively(
								ref west,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Environments/NightClub/TX_ENV_RGB_West", 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
								"West");
						}
					}

					#endregion Properties
				}

				#endregion Classes
			}

			/// <summary>
			/// Glass table mini-game textures, all requested as RGBA32.
			/// </summary>
			public static class GlassTable
			{
				#region Properties (6)

				/// <summary>
				/// The GlassTable textures are not cached: each read loads a new native texture and
				/// wraps it in a new Texturino.
				/// </summary>
				public static ITexturino Board
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/GlassTable/GlassTableBoard", 512, 512, TextureFormat.RGBA32)); }
				}

				public static ITexturino Digits
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/GlassTable/GlassTableDigits", 256, 128, TextureFormat.RGBA32)); }
				}

				public static ITexturino Frame
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/GlassTable/GlassTableFrame", 512, 512, TextureFormat.RGBA32)); }
				}

				public static ITexturino GlassTableFrozen
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/GlassTable/GlassTableFrozen", 512, 512, TextureFormat.RGBA32)); }
				}

				/// <summary>
				/// Percentage, at 512 by 32, and Digits, at 256 by 128, are the two non-square
				/// GlassTable textures.
				/// </summary>
				public static ITexturino Percentage
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/GlassTable/GlassTablePercentage", 512, 32, TextureFormat.RGBA32)); }
				}

				public static ITexturino Targets
				{
					// The only GlassTable texture loaded with mip maps.
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/GlassTable/GlassTableTargets", 512, 512, TextureFormat.RGBA32, useMipMaps: true)); }
				}

				#endregion Properties
			}

			public static class Icons
			{
				#region Fields (1)

				private static ITexturino dof;

				#endregion Fields

				#region Properties (5)

				public static ITexturino Boost
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Icons/Boost", 73, 104); }
				}

				public static ITexturino Dof
				{
					get
					{
						return LoadTextureNatively(
							ref dof,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Icons/Dof", (float)(SX)60f, (float)(SY)60f),
							 "DoF");
					}
				}

				public static ITexturino Help
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Icons/Help", 56, 56); }
				}

				public static ITexturino Invite
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Icons/Invite", 63, 54); }
				}

				public static ITexturino BoostRefill
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Icons/BoostRefill", 113, 126); }
				}

				#endregion Properties
			}

			/// <summary>
			/// Character textures from Textures/Kuto. Every member goes through GetTexturino and so
			/// is cached in store by path.
			/// </summary>
			public static class Miletix
			{
				#region Properties (8)

				public static ITexturino Ball
				{
					// Ball is the only texture here read as an RGB24 jpg; the others keep
					// GetTexturino's png default.
					get { return GetTexturino("Textures/Kuto/ball", 128, 128, TextureFormat.RGB24, "jpg"); }
				}

				public static ITexturino Body
				{
					get { return GetTexturino("Textures/Kuto/kutoBody", 1024, 1024); }
				}

				public static ITexturino Crown
				{
					get { return GetTexturino("Textures/Kuto/crown", 256, 256); }
				}

				public static ITexturino EyeAndTeeth
				{
					get { return GetTexturino("Textures/Kuto/kutoEyesTeeth", 256, 256); }
				}

				public static ITexturino FlagStick
				{
					get { return GetTexturino("Textures/Kuto/flagstick", 128, 128); }
				}

				public static ITexturino GoldTooth
				{
					get { return GetTexturino("Textures/Kuto/tooth", 64, 64); }
				}

				public static ITexturino Shadow
				{
					// Shadow is the only property here that asks for RGBA32.
					get { return GetTexturino("Textures/Kuto/kutoShadow", 256, 256, TextureFormat.RGBA32); }
				}

				public static ITexturino Trophy
				{
					get { return GetTexturino("Textures/Kuto/trophy", 512, 512); }
				}

				#endregion Properties

				#region Methods (4)

				public static ITexturino Backdrop(PlayerCards card)
				{
					// Follows the same mapping as Models.PlayerCardKuto.Backdrop: each card picks
					// the backdrop of the same name, here as a 1024 by 1024 texture.
					switch (card)
					{
						case PlayerCards.GoldCard:
							return GetTexturino("Textures/Kuto/Backdrop/backdropGold", 1024, 1024);
						case PlayerCards.NationalCard:
							return GetTexturino("Textures/Kuto/Backdrop/backdropNational", 1024, 1024);
						case PlayerCards.InternationalCard:
							return GetTexturino("Textures/Kuto/Backdrop/backdropInternational", 1024, 1024);
						case PlayerCards.WorldChampCard:
							return GetTexturino("Textures/Kuto/Backdrop/backdropWorld", 1024, 1024);
						default:
							return GetTexturino("Textures/Kuto/Backdrop/backdropClub", 1024, 1024);
					}
				}

				public static ITexturino Lanyard(PlayerCards card)
				{
					// Only the national card uses the 32x32 national lanyard. Every other card,
					// club included, gets the 32x64 international one.
					return card == PlayerCards.NationalCard ? GetTexturino("Textures/Kuto/lanyardNational", 32, 32) : GetTexturino("Textures/Kuto/lanyardInternational", 32, 64);
				}

				public static ITexturino Medal(PlayerCards card)
				{
					// Only the international card uses the 512x512 international medal. Every
					// other card gets the 256x256 national one.
					return card == PlayerCards.InternationalCard ? GetTexturino("Textures/Kuto/medalInternational", 512, 512) : GetTexturino("Textures/Kuto/medalNational", 256, 256);
				}

				/// <summary>
				/// Defaults to RGB24 from a png file. Results are cached in store by path, so
				/// width, height and format only matter on the first load of a path.
				/// </summary>
				private static ITexturino GetTexturino(string path, int width, int height, TextureFormat format = TextureFormat.RGB24, string ext = "png")
				{
					// The lambda captures path, width, height, format and ext. They are used only
					// if the store has no live entry for path.
					return LoadTexture(path, true, () => AssetLocator.GetTextureNatively(path, width, height, format, TextureWrapMode.Clamp, FilterMode.Bilinear, ext));
				}

				#endregion Methods
			}

			public static class MainMenu
			{
				#region Properties (1)

				public static Texture ProfileEdit
				{
					get { return AssetLocator.GetAssetFromResource<Texture>("Textures/MainMenu/ProfileEdit"); }
				}

				#endregion Properties

				#region Classes (2)

				/// <summary>
				/// Arcade textures come from both the Arcade and School folders.
				/// </summary>
				public static class Arcade
				{
				    /// <summary>
				    /// Cache slots for the Arcade textures, one per property.
				    /// </summary>
				    private static ITexturino locks;
				    private static ITexturino robotAdvanced;
				    private static ITexturino robotAdvancedNetting;
				    private static ITexturino stands;
				    private static ITexturino standShadows;
				    private static ITexturino textLearnRobots;

					#region Properties (6)

					public static ITexturino Locks
					{
						get
						{
							// Locks is the only Arcade texture that spells out every option, as an
							// RGBA32 png.
							return LoadTextureNatively(
								ref locks,
								() => AssetLocator.GetTextureNatively("Textures/Arcade/Locks", 512, 256, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png", false, 1), "Locks");
						}
					}

					public static ITexturino RobotAdvanced
					{
						get
						{
							return LoadTextureNatively(
								ref robotAdvanced,
								() => AssetLocator.GetTextureNatively("Textures/School/RobotAdvanced", 1024, 1024, TextureFormat.RGB24), "RobotAdvanced");
						}
					}

					public static ITexturino RobotAdvancedNetting
					{
						get
						{
							return LoadTextureNatively(
								ref robotAdvancedNetting,
								() => AssetLocator.GetTextureNatively("Textures/School/RobotAdvancedNetting", 1024, 1024), "RobotAdvancedNetting");
						}
					}

					public static ITexturino Stands
					{
						get
						{
							return LoadTextureNatively(
								ref stands,
								() => AssetLocator.GetHiLoTextureNatively("Textures/Arcade/Stands", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Stands");
						}
					}

					public static ITexturino StandShadows
					{
						get
						{
							return LoadTextureNatively(
								ref standShadows,
								() => AssetLocator.GetTextureNatively("Textures/Arcade/StandShadows", 266, 512), "StandShadows");
						}
					}

					public static ITexturino TextLearnRobots
					{
						get
						{
							// The property is named TextLearnRobots, but it loads
							// Textures/Arcade/Tutorial and passes the cache name Tutorial.
							return LoadTextureNatively(ref textLearnRobots, () => AssetLocator.GetTextureNatively("Textures/Arcade/Tutorial", 1024, 512), "Tutorial");
						}
					}

					#endregion Properties
				}

				public static class Options
				{
				    private static ITexturino credits;
				    private static ITexturino audioSpeaker;
				    private static ITexturino language;
				    private static ITexturino learnBooks;
				    private static ITexturino restorePurchases;

					#region Properties (8)

					/// <summary>
					/// A mix of cached ITexturino properties and plain Texture properties.
					/// AudioSpeakerShadow, ControlsJoystick and Highlight load again on every read.
					/// </summary>
					public static ITexturino AudioSpeaker
					{
						get
						{
							return LoadTextureNatively(ref audioSpeaker, () => AssetLocator.GetHiLoTextureNatively("Textures/Options/AudioSpeaker", 128, 128, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "AudioSpeaker");
						}
					}

					public static Texture AudioSpeakerShadow
					{
						get { return AssetLocator.GetTextureNatively("Textures/Options/AudioSpeakerShadow", 256, 256); }
					}

					public static Texture ControlsJoystick
					{
						get { return AssetLocator.GetTextureNatively("Textures/Options/ControlsJoystick", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"); }
					}

					public static ITexturino Credits
					{
						get { return LoadTextureNatively(ref credits, () => AssetLocator.GetTextureNatively("Textures/Options/Credits", 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"), "Credits"); }
					}

					public static ITexturino Language
					{
						get
						{
							return LoadTextureNatively(
								ref language,
								() =>AssetLocator.GetHiLoMaskedTextureNatively("Textures/Options/Language", 128, 128), "Language");
						}
					}

					public static ITexturino LearnBooks
					{
						get { return LoadTextureNatively(ref learnBooks, () => AssetLocator.GetTextureNatively("Textures/Options/LearnBooks", 512, 512, TextureFormat.RGB24), "LearnBooks"); }
					}

					public static Texture Highlight
					{
						// Loaded from Textures/MainMenu/Options rather than Textures/Options like
						// the textures next to it.
						get { return AssetLocator.GetAssetFromResource<Texture>("Textures/MainMenu/Options/Highlight"); }
					}

					public static ITexturino RestorePurchases
					{
						get
						{
							return LoadTextureNatively(
								ref restorePurchases,
								() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Options/RestorePurchases", (float)(SX)172f, (float)(SY)149f),
								 "RestorePurchases");
						}
					}

					#endregion Properties
				}

				#endregion Classes
			}

			/// <summary>
			/// Three alpha-masked images, each with its own entry in store under its own path.
			/// </summary>
			public static class NoMoreAds
			{
				#region Properties (3)

				public static ITexturino Bottle
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/NoMoreAds/NoMoreAdsBottle", 43, 80); }
				}

				public static ITexturino Background
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/NoMoreAds/NoMoreAdsBackground", 523, 76); }
				}

				public static ITexturino Text
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/NoMoreAds/NoMoreAdsText", 187, 41); }
				}

				#endregion Properties
			}

			/// <summary>
			/// Fill is a field-cached native load and Outline an alpha-masked one. Both start from
			/// 240 by 56 and pass through the SX and SY casts.
			/// </summary>
			public static class Ribbon
			{
				#region Fields (1)

				private static ITexturino fill;

				#endregion Fields

				#region Properties (2)

				public static ITexturino Fill
				{
					get
					{
						return LoadTextureNatively(
							ref fill,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/Ribbon/Fill", (float)(SX)240f, (float)(SY)56f),
							 "Fill");
					}
				}

				public static ITexturino Outline
				{
					get { return LoadAlphaMaskedTextureNatively("Textures/Ribbon/Outline", 240, 56); }
				}

				#endregion Properties
			}

			public static class Scorers
			{
				#region Properties (4)

				/// <summary>
				/// The Scorers textures are not cached: each read creates a new Texturino.
				/// </summary>
				public static ITexturino DigitsAtlas
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/Scorers/TX_SCO_RGB_standard_set", 1024, 1024)); }
				}

				public static ITexturino MachineOcclusion
				{
					// MachineOcclusion and TableOcclusion ask for RGBA32, while Scorer is read as
					// an RGB24 jpg.
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/Scorers/TX_TAB_OCC_scorerMachine_001", 256, 256, TextureFormat.RGBA32)); }
				}

				public static ITexturino Scorer
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/Scorers/TX_TAB_RGB_scorer_001", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg")); }
				}

				public static ITexturino TableOcclusion
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/Scorers/TX_TAB_OCC_scorer_001", 512, 512, TextureFormat.RGBA32)); }
				}

				#endregion Properties

				#region Classes (1)

				/// <summary>
				/// Two more uncached scorer textures, read from the files ending in _UV as 1024 by
				/// 1024 RGB24 jpgs.
				/// </summary>
				public static class UV
				{
					#region Properties (2)

					public static ITexturino DigitsAtlas
					{
						get { return new Texturino(AssetLocator.GetTextureNatively("Textures/Scorers/TX_SCO_RGB_standard_set_UV", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg")); }
					}

					public static ITexturino Scorer
					{
						get { return new Texturino(AssetLocator.GetTextureNatively("Textures/Scorers/TX_TAB_RGB_scorer_001_UV", 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg")); }
					}

					#endregion Properties
				}

				#endregion Classes
			}

			/// <summary>
			/// Both cards start from 128 by 169 through the SX and SY casts and keep their own
			/// cache field.
			/// </summary>
			public static class ServeCards
			{
				#region Fields (2)

				private static ITexturino redCard;
				private static ITexturino yellowCard;

				#endregion Fields

				#region Properties (2)

				public static ITexturino RedCard
				{
					get
					{
						return LoadTextureNatively(
							ref redCard,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/ServeCards/RedCard", (float)(SX)128f, (float)(SY)169f),
							 "RedCard");
					}
				}

				public static ITexturino YellowCard
				{
					get
					{
						return LoadTextureNatively(
							ref yellowCard,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/ServeCards/YellowCard", (float)(SX)128f, (float)(SY)169f),
							"YellowCard");
					}
				}

				#endregion Properties
			}

			public static class SoftBank
			{
				#region Fields (1)

				private static ITexturino privacyPolicy;

				#endregion Fields

				#region Properties (1)

				/// <summary>
				/// Cached in its own field. The separate PrivacyPolicyIcon property in Textures
				/// uses the alpha-masked store instead.
				/// </summary>
				public static ITexturino PrivacyPolicy
				{
					get
					{
						return LoadTextureNatively(
							ref privacyPolicy,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/SoftBank/PrivacyPolicy", (float)(SX)179f, (float)(SY)64f),
							 "PrivacyPolicy");
					}
				}

				#endregion Properties
			}

			/// <summary>
			/// Table textures selected by a zero-based index, which each method shifts up by one
			/// before building the path. None are cached: every call wraps a new load in a new
			/// Texturino.
			/// </summary>
			public static class Tables
			{
				#region Methods (5)

				/// <summary>
				/// The index is made one-based, and anything outside 1 to 9 becomes 1. For example,
				/// index 2 loads "net003" and index -1 loads "net001".
				/// </summary>
				public static ITexturino Nets(int index)
				{
					index++;
					if (index < 1 || index > 9)
					{
						index = 1;
					}

					// The index is appended after "net00", so the range check keeps the name
					// between net001 and net009.
					return new Texturino(AssetLocator.GetTextureNatively("Textures/Tables/TX_MSC_RGB_net00" + index, 256, 256, TextureFormat.RGBA32));
				}

				/// <summary>
				/// Same shift as Nets, but the valid range is 1 to 8. The w and h arguments set the
				/// load size, with 256 as the default.
				/// </summary>
				public static ITexturino Occlusion(int index, int w = 256, int h = 256)
				{
					index++;
					if (index < 1 || index > 8)
					{
						index = 1;
					}

					// Example: Occlusion(7) is shifted to 8 and loads TX_TAB_OCC_table_008.
					// Occlusion(8) becomes 9, fails the check and loads table_001.
					return new Texturino(AssetLocator.GetTextureNatively("Textures/Tables/TX_TAB_OCC_table_00" + index, w, h, TextureFormat.RGBA32));
				}

				/// <summary>
				/// No range check here: the shifted index goes straight into the path. For example,
				/// index 6 loads "TX_TAB_OCC_table_007_folded".
				/// </summary>
				public static ITexturino OcclusionFolded(int index)
				{
					index++;

					return new Texturino(AssetLocator.GetTextureNatively("Textures/Tables/TX_TAB_OCC_table_00{0}_folded".Fill(index), 256, 256, TextureFormat.RGBA32));
				}

				/// <summary>
				/// Valid shifted range is 1 to 9, and anything else falls back to table 001.
				/// </summary>
				public static ITexturino Table(int index)
				{
					index++;
					if (index < 1 || index > 9)
					{
						index = 1;
					}

					// Example: Table(8) loads TX_TAB_RGB_table_009, and Table(9) falls back to
					// table_001. Both go through GetHiLoTextureNatively as 512 by 512 jpgs.
					return new Texturino(AssetLocator.GetHiLoTextureNatively("Textures/Tables/TX_TAB_RGB_table_00" + index, 512, 512, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"));
				}

				/// <summary>
				/// Shifted index 9 has its own 512x512 RGBA legs texture. Every other index is
				/// limited to 1 or 2, with other values becoming 1, and uses the 1024x1024 jpg
				/// legs.
				/// </summary>
				public static ITexturino TableLegs(int index)
				{
					index++;

					if (index == 9)
					{
						return new Texturino(AssetLocator.GetTextureNatively("Textures/Tables/TX_TAB_RGB_table_00{0}_legs".Fill(index), 512, 512, TextureFormat.RGBA32));
					}

					// Example: TableLegs(1) becomes 2 and loads table_002_legs. TableLegs(4)
					// becomes 5 and falls back to table_001_legs.
					if (index < 1 || index > 2)
					{
						index = 1;
					}

					return new Texturino(AssetLocator.GetTextureNatively("Textures/Tables/TX_TAB_RGB_table_00{0}_legs".Fill(index), 1024, 1024, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"));
				}

				#endregion Methods
			}

			/// <summary>
			/// Fill textures for text, from Textures/FontFills, each cached in its own field.
			/// </summary>
			public static class Text
			{
				#region Fields (3)

				private static ITexturino blueGradient;
				private static ITexturino highScore;
				private static ITexturino silverGradient;

				#endregion Fields

				#region Properties (3)

				public static ITexturino BlueGradient
				{
					get
					{
						return LoadTextureNatively(
							ref blueGradient,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/FontFills/BlueGradient", (float)(SX)256f, (float)(SY)64f),
							 "BlueGradient");
					}
				}

				public static ITexturino HighScore
				{
					get
					{
						// The only fill read as an RGB24 jpg; the two gradients use the loader
						// defaults.
						return LoadTextureNatively(
							ref highScore,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/FontFills/HighScore", (float)(SX)246f, (float)(SY)36f, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"),
							 "HighScore");
					}
				}

				public static ITexturino SilverGradient
				{
					get
					{
						return LoadTextureNatively(
							ref silverGradient,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/FontFills/SilverGradient", (float)(SX)512f, (float)(SY)128f),
							 "SilverGradient");
					}
				}

				#endregion Properties
			}

			/// <summary>
			/// Uncached: each read wraps a new load in a new Texturino. Doubler alone uses Repeat
			/// wrapping.
			/// </summary>
			public static class ZoneFight
			{
				#region Properties (4)

				public static ITexturino Doubler
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/ZoneFight/ZoneFightDoubler", 128, 128, TextureFormat.RGB24, TextureWrapMode.Repeat, FilterMode.Bilinear, "jpg")); }
				}

				public static ITexturino Percentage
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/ZoneFight/ZoneFightPowerBar", 768, 768, TextureFormat.RGBA32)); }
				}

				public static ITexturino Targets
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/ZoneFight/ZoneFightTargets", 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg")); }
				}

				public static ITexturino TargetsGlow
				{
					get { return new Texturino(AssetLocator.GetTextureNatively("Textures/MiniGames/ZoneFight/ZoneFightGlows", 256, 256, TextureFormat.RGBA32)); }
				}

				#endregion Properties
			}

			public static class BatModifiers
			{
				#region Classes (2)

				public static class Freeze
				{
					#region Properties (2)

					/// <summary>
					/// The bat modifier textures are not cached: each read loads a new texture.
					/// </summary>
					public static ITexturino Handle
					{
						get { return new Texturino(AssetLocator.GetTextureNatively("Textures/BatModifiers/Handles/Freeze", 512, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg")); }
					}

					public static ITexturino Skin
					{
						get { return new Texturino(AssetLocator.GetTextureNatively("Textures/BatModifiers/Skins/Freeze", 256, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg")); }
					}

					#endregion Properties
				}

				public static class UV
				{
					#region Properties (2)

					public static ITexturino Handle
					{
						// Uncached, with the same 512 by 256 jpg size as the Freeze handle. This
						// class has Rubbers where Freeze has Skin.
						get { return new Texturino(AssetLocator.GetTextureNatively("Textures/BatModifiers/Handles/UV", 512, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg")); }
					}

					public static ITexturino Rubbers
					{
						get { return new Texturino(AssetLocator.GetTextureNatively("Textures/BatModifiers/Rubbers/UV", 512, 256, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg")); }
					}

					#endregion Properties
				}

				#endregion Classes
			}

			/// <summary>
			/// Field-cached and store-cached native textures for career stickers, event
			/// descriptions, options backgrounds and results.
			/// </summary>
			public static class Natives
			{
				#region Classes (4)

				/// <summary>
				/// Final stickers, each with its own size through the SX and SY casts and its own
				/// cache field.
				/// </summary>
				public static class CareerMode
				{
				    private static ITexturino finalStickerClub;
				    private static ITexturino finalStickerInternational;
				    private static ITexturino finalStickerNational;

					#region Properties (3)

					public static ITexturino FinalStickerClub
					{
						get
						{
							return LoadTextureNatively(
								ref finalStickerClub,
								() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/FinalStickerClub", (float)(SX)360f, (float)(SY)172f),
								"FinalStickerClub");
						}
					}

					public static ITexturino FinalStickerInternational
					{
						get
						{
							return LoadTextureNatively(
								ref finalStickerInternational,
								() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/FinalStickerInternational", (float)(SX)302f, (float)(SY)180f),
								"FinalStickerInternational");
						}
					}

					public static ITexturino FinalStickerNational
					{
						get
						{
							return LoadTextureNatively(
								ref finalStickerNational,
								() => AssetLocator.GetResolutionDependentTextureNatively("Textures/CareerMode/FinalStickerNational", (float)(SX)328f, (float)(SY)256f),
								"FinalStickerNational");
						}
					}

					#endregion Properties
				}

				public static class EventDescriptions
				{
				    private static ITexturino accuracyZones;
				    private static ITexturino halfTable;
				    private static ITexturino littleHouse;
				    private static ITexturino mostReturns;
				    private static ITexturino skittles;
				    private static ITexturino squares;

					#region Properties (6)

					/// <summary>
					/// All suffixes share the littleHouse field. The suffix used on the first load
					/// sticks until that texture is unloaded. The same holds for MostReturns,
					/// Skittles and Squares below.
					/// </summary>
					public static ITexturino LittleHouse(string suffix)
					{
						return LoadTextureNatively(
							ref littleHouse,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/EventDescriptions/LittleHouse" + suffix, (float)(SX)256f, (float)(SY)256f),
							 "LittleHouse");
					}

					public static ITexturino MostReturns(string suffix)
					{
						return LoadTextureNatively(
							ref mostReturns,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/EventDescriptions/MostReturns" + suffix, (float)(SX)256f, (float)(SY)256f),
							 "MostReturns");
					}

					public static ITexturino Skittles(string suffix)
					{
						return LoadTextureNatively(
							ref skittles,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/EventDescriptions/Skittles" + suffix, (float)(SX)256f, (float)(SY)256f),
							 "Skittles");
					}

					public static ITexturino Squares(string suffix)
					{
						return LoadTextureNatively(
							ref squares,
							() => AssetLocator.GetResolutionDependentTextureNatively("Textures/EventDescriptions/Squares" + suffix, (float)(SX)256f, (float)(SY)256f),
							"Squares");
					}

					/// <summary>
					/// AccuracyZones and HalfTable take no suffix, so their paths are fixed.
					/// </summary>
					public static ITexturino AccuracyZones
					{
						get
						{
							return LoadTextureNatively(
								ref accuracyZones,
								() => AssetLocator.GetResolutionDependentTextureNatively("Textures/EventDescriptions/AccuracyZones", (float)(SX)256f, (float)(SY)256f),
								"AccuracyZones");
						}
					}

					public static ITexturino HalfTable
					{
						get
						{
							return LoadTextureNatively(
								ref halfTable,
								() => AssetLocator.GetResolutionDependentTextureNatively("Textures/EventDescriptions/HalfTable", (float)(SX)256f, (float)(SY)256f),
								"HalfTable");
						}
					}

					#endregion Properties
				}

				/// <summary>
				/// Both backgrounds are 446 high and sit under Textures/Atlases/Options, although
				/// they are grouped here.
				/// </summary>
				public static class Options
				{
					#region Properties (2)

					public static ITexturino AudioBG
					{
						get { return LoadAlphaMaskedTextureNatively("Textures/Atlases/Options/AudioBG", 574, 446); }
					}

					public static ITexturino ControlsBG
					{
						get { return LoadAlphaMaskedTextureNatively("Textures/Atlases/Options/ControlsBG", 319, 446); }
					}

					#endregion Properties
				}

				/// <summary>
				/// Four alpha-masked result faces. WiffWaffHappy is 186 high and the other three
				/// are 187.
				/// </summary>
				public static class Results
				{
					#region Properties (4)

					public static ITexturino WiffWaffHappy
					{
						get { return LoadAlphaMaskedTextureNatively("Textures/Results/WiffWaffHappy", 133, 186); }
					}

					public static ITexturino WiffWaffIndifferent
					{
						get { return LoadAlphaMaskedTextureNatively("Textures/Results/WiffWaffIndifferent", 133, 187); }
					}

					public static ITexturino WiffWaffSad
					{
						get { return LoadAlphaMaskedTextureNatively("Textures/Results/WiffWaffSad", 133, 187); }
					}

					public static ITexturino WiffWaffThirsty
					{
						get { return LoadAlphaMaskedTextureNatively("Textures/Results/WiffWaffThirsty", 133, 187); }
					}

					#endregion Properties
				}

				#endregion Classes
			}

			#endregion Classes
		}

		/// <summary>
		/// AnimationClip here means UnityEngine.AnimationClip, chosen by the alias at the top of
		/// the file. Each read asks AssetLocator again.
		/// </summary>
		public static class Animations
		{
			#region Classes (1)

			public static class MainMenu
			{
				#region Classes (1)

				public static class CareerMode
				{
					#region Properties (3)

					/// <summary>
					/// One clip for each binder: club, international and national.
					/// </summary>
					public static AnimationClip IntoClubBinder
					{
						get { return AssetLocator.GetAssetFromResource<AnimationClip>("Animations/MainMenu/CareerMode/IntoClubBinder"); }
					}

					public static AnimationClip IntoInternationalBinder
					{
						get { return AssetLocator.GetAssetFromResource<AnimationClip>("Animations/MainMenu/CareerMode/IntoInternationalBinder"); }
					}

					public static AnimationClip IntoNationalBinder
					{
						get { return AssetLocator.GetAssetFromResource<AnimationClip>("Animations/MainMenu/CareerMode/IntoNationalBinder"); }
					}

					#endregion Properties
				}

				#endregion Classes
			}

			#endregion Classes
		}
	}
}
