/*
 * Loads and caches the game's UI textures by asset path. LoadTexture keeps a dictionary of
 * ITexturino wrappers keyed by path and reuses an entry while it reports StillLoaded; otherwise it
 * loads the texture again. The resource and native helpers supply LoadTexture with loader
 * callbacks. The nested groups (atlases, matchmaking card, player cards, unlock card) expose
 * textures as properties. Groups holding a TextureRepo reach the cache through its private
 * helpers, while the other properties call TextureExt's alpha-masked or atlas loaders directly,
 * outside this cache. Arena, event and card lookups map numbers or enum values to file names under
 * fixed folders.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using TextureExt = Dalvitro.Unity.TTT.Assets.Textures;

namespace Dalvitro.Unity.TTT.UI
{
    /// <summary>
    /// Owns the path-keyed cache, and the nested groups hold a back reference to it so their
    /// properties can use the private loading helpers.
    /// </summary>
    public class TextureRepo
    {
        /// <summary>
        /// The key is the asset path alone, so two requests for the same path with different size,
        /// format or wrap settings both get whichever texture was cached first.
        /// </summary>
        private readonly Dictionary<string, ITexturino> store;

        public TextureRepo()
        {
            // The store is created before the groups are built. Three of the four groups receive
            // this instance, but PlayerCardTextures takes no repo and never goes through the
            // cache.
            store = new Dictionary<string, ITexturino>();

            Atlases = new AtlasTextures(this);
            MatchMakingCardTex = new MatchMakingCardTextures(this);
            PlayerCardsTex = new PlayerCardTextures();
            UnlockNewPlayerCardsTex = new UnlockNewPlayerCardTextures(this);
        }

        public AtlasTextures Atlases { get; private set; }
        public MatchMakingCardTextures MatchMakingCardTex { get; private set; }
        public PlayerCardTextures PlayerCardsTex { get; private set; }
        public UnlockNewPlayerCardTextures UnlockNewPlayerCardsTex { get; private set; }

        /// <summary>
        /// Returns the cached wrapper for key while it is still loaded; a stale entry is dropped
        /// and the loader runs again. The new wrapper gets the loaded texture, the destroy flag and
        /// a callback that removes this key, so the wrapper can clear its own cache slot. For
        /// example, two reads of Atlases.Leaderboard return the same ITexturino until it stops
        /// reporting StillLoaded.
        /// </summary>
        private ITexturino LoadTexture(string key, bool destroy, Func<Texture> loader)
        {
            ITexturino retVal;
            if (store.TryGetValue(key, out retVal))
            {
                if (retVal.StillLoaded)
                    return retVal;
                // Removing the stale entry first keeps the Add below from throwing on a duplicate
                // key.
                store.Remove(key);
            }

            // The loader runs before anything is stored, so if it throws, the store is left
            // without an entry for this key.
            retVal = new Texturino(loader(), destroy, () => store.Remove(key));
            store.Add(key, retVal);

            return retVal;
        }

        /// <summary>
        /// Resource-loaded textures pass false for the destroy flag, whereas the native helpers
        /// pass true.
        /// </summary>
        private ITexturino LoadTextureFromResource(string path)
        {
            return LoadTexture(path, false, () => AssetLocator.GetResolutionDependentAssetFromResource<Texture>(path));
        }

        private ITexturino LoadTextureNatively(string path,
                                               float width, float height, TextureFormat format,
                                               TextureWrapMode wrapMode = TextureWrapMode.Clamp,
                                               FilterMode filterMode = FilterMode.Bilinear,
                                               string ext = "png")
        {
            // Width and height are cast through SX and SY before loading, so callers give sizes in
            // the layout's base units.
            return LoadTexture(path, true,
                    () =>
                        AssetLocator.GetResolutionDependentTextureNatively(
                                path,
                                (float)(SX)width, (float)(SY)height,
                                format,
                                wrapMode,
                                filterMode,
                                ext));
        }

        /// <summary>
        /// A null id, or any id outside 0 to 8, selects the Random image. For example, Arena(3)
        /// loads Textures/ArenaCarousel/ChurchHall.jpg at 400 by 200 base units as RGB24 and caches
        /// it under that path.
        /// </summary>
        public ITexturino Arena(int? id = null)
        {
            string file;
            switch (id)
            {
                case 0: file = "Garage"; break;
                case 1: file = "ArtsCentre"; break;
                case 2: file = "VillageHall"; break;
                case 3: file = "ChurchHall"; break;
                case 4: file = "DanceStudio"; break;
                case 5: file = "SportsComplex"; break;
                case 6: file = "TableTennisClub"; break;
                case 7: file = "Bounce"; break;
                case 8: file = "NightClub"; break;
                default: file = "Random"; break;
            }
            string path = "Textures/ArenaCarousel/" + file;
            return LoadTextureNatively(path, 400, 200, TextureFormat.RGB24, TextureWrapMode.Clamp, ext: "jpg");
        }

        /// <summary>
        /// Loads a 512 by 512 texture through GetTextureNatively, with no SX/SY cast applied, and
        /// caches it under its path.
        /// </summary>
        public ITexturino BatSkinStand
        {
            get
            {
                const string path = "Textures/BatSkinStand/BatSkinStand";
                return LoadTexture(path, true,
                        () => AssetLocator.GetTextureNatively(path, 512, 512));
            }
        }

        /// <summary>
        /// This repo does not cache it: each read calls the alpha-masked loader with the 171 by 225
        /// image and its mask, then sets clamp wrapping on the result.
        /// </summary>
        public ITexturino WiffWaffCheeky
        {
            get
            {
                var retVal = TextureExt
                        .LoadAlphaMaskedTextureNatively("Textures/WiffWaffCheeky",
                                171, 225,
                                "Textures/WiffWaffCheeky/Mask", "jpg");
                retVal.Texture.wrapMode = TextureWrapMode.Clamp;
                return retVal;
            }
        }

        /// <summary>
        /// Only the listed event ids have their own image; any other id, such as 1 or 3, falls back
        /// to AccuracyZones1. Every event uses the same Mask image from the Events folder, and the
        /// result is not cached here.
        /// </summary>
        public ITexturino TimesUpEvent(int eventId)
        {
            string file;
            switch (eventId)
            {
                case 0: file = "AccuracyZones1"; break;
                case 2: file = "Skittles1"; break;
                case 4: file = "MostReturns1"; break;
                case 7: file = "LittleHouse1"; break;
                case 9: file = "MostReturns2"; break;
                case 11: file = "Squares1"; break;
                case 13: file = "HalfTable1"; break;
                case 16: file = "Skittles2"; break;
                case 18: file = "AccuracyZones2"; break;
                case 20: file = "Squares2"; break;
                case 22: file = "HalfTable2"; break;
                case 25: file = "LittleHouse2"; break;
                default: file = "AccuracyZones1"; break;
            }
            const string root = "Textures/TimesUp/Events/";
            var retVal = TextureExt
                    .LoadAlphaMaskedTextureNatively(root + file,
                            304, 456,
                            root + "Mask", "jpg");
            retVal.Texture.wrapMode = TextureWrapMode.Clamp;
            return retVal;
        }

        /// <summary>
        /// The atlas properties are expression-bodied, so every read repeats the load call. Reads
        /// through tr hit the path cache, while the TextureExt ones do not use it.
        /// </summary>
        public class AtlasTextures
        {
            private readonly TextureRepo tr;

            public AtlasTextures(TextureRepo tr)
            {
                this.tr = tr;
            }

            public ITexturino BatSkinSelector
                => TextureExt.Atlases.BatSkinSelector;

            public ITexturino DartsOfFuryAtlas
                => TextureExt.Atlases.DartsOfFuryAtlas;

            #region [GUI]
            /// <summary>
            /// The four dialogue atlases (DisconnectConfirm, ForfeitConfirm, LostConnection,
            /// OpponentQuit) share the 426 by 457 size and one DialogueMask image.
            /// </summary>
            public ITexturino DisconnectConfirmAtlas
                => TextureExt.LoadAlphaMaskedTextureNatively(
                        "Textures/Atlases/DisconnectConfirm", 426, 457,
                        "Textures/Atlases/DialogueMask", "png");

            public ITexturino ForfeitConfirmAtlas
                => TextureExt.LoadAlphaMaskedTextureNatively(
                        "Textures/Atlases/ForfeitConfirm", 426, 457,
                        "Textures/Atlases/DialogueMask", "png");

            public ITexturino Leaderboard
                => tr.LoadTextureNatively(
                        "Textures/Atlases/Leaderboard", 184, 122,
                        TextureFormat.RGBA32, ext: "png");

            public ITexturino LobbyItemsAtlas
                => TextureExt.LoadAlphaMaskedTextureNatively(
                        "Textures/Atlases/LobbyItems", 710, 433,
                        "Textures/Atlases/LobbyItems/Mask", "png");

            public ITexturino LostConnectionAtlas
                => TextureExt.LoadAlphaMaskedTextureNatively(
                        "Textures/Atlases/LostConnection", 426, 457,
                        "Textures/Atlases/DialogueMask", "png");

            public ITexturino MatchTypeSelection
                => TextureExt.LoadAlphaMaskedTextureNatively(
                        "Textures/Atlases/MatchTypeSelection", 712, 354,
                        "Textures/Atlases/MatchTypeSelection/Mask", "png");

            public ITexturino MiniGameSelectAtlas
                => tr.LoadTextureNatively(
                        "Textures/Atlases/MiniGameSelect", 298, 197,
                        TextureFormat.RGBA32, ext: "png");

            public ITexturino OpponentQuitAtlas
                => TextureExt.LoadAlphaMaskedTextureNatively(
                        "Textures/Atlases/OpponentQuit", 426, 457,
                        "Textures/Atlases/DialogueMask", "png");

            public ITexturino PrestigeAtlas
                => tr.LoadTextureNatively(
                        "Textures/Atlases/Prestige", 256, 128,
                        TextureFormat.RGBA32, ext: "png");

            public ITexturino ProfileAtlas
                => tr.LoadTextureNatively(
                        "Textures/Atlases/Profile", 256, 256,
                        TextureFormat.RGBA32, ext: "png");

            public ITexturino RecordButtonAtlas
                => tr.LoadTextureNatively(
                        "Textures/Atlases/RecordButtonAtlas", 128, 56,
                        TextureFormat.RGBA32, ext: "png");

            /// <summary>
            /// Passes a null mask path, unlike the other alpha-masked atlases in this group.
            /// </summary>
            public ITexturino TimeOutSplash
                => TextureExt.LoadAlphaMaskedTextureNatively("Textures/Atlases/TimeOutSplash", 176, 173, null, "png");

            /// <summary>
            /// This is the only call to LoadTextureFromResource in the repo, so it is the one atlas
            /// cached with destroy set to false.
            /// </summary>
            public ITexturino TrophiesAtlas
                => tr.LoadTextureFromResource("Textures/Atlases/TrophiesAtlas");

            public ITexturino TrophiesWonAtlas
                => tr.LoadTextureNatively("Textures/Atlases/TrophiesWonDialogAtlas",
                        256, 256, TextureFormat.RGBA32, ext: "png");

            public ITexturino VsConfigurationAtlas
                => TextureExt.Atlases.VsConfigurationAtlas;

            public ITexturino VoiceChatAtlas
                => tr.LoadTextureNatively(
                        "Textures/Atlases/VoiceChatAtlas", 114, 92,
                        TextureFormat.RGBA32, ext: "png");
            #endregion
        }

        public class MatchMakingCardTextures
        {
            private readonly TextureRepo tr;

            public MatchMakingCardTextures(TextureRepo tr)
            {
                this.tr = tr;
            }

            /// <summary>
            /// No ext argument is given, so the loader's default extension applies.
            /// </summary>
            public ITexturino Card
                => TextureExt.LoadAlphaMaskedTextureNatively("Textures/MatchMakingCard",
                        512, 512,
                        "Textures/MatchMakingCard/Mask");

            public ITexturino Button
                => TextureExt.LoadAlphaMaskedTextureNatively("Textures/MatchMakingCard/Button",
                        230, 61,
                        "Textures/MatchMakingCard/Button/Mask", "png");

            public ITexturino PlayGamesJoypad
                => tr.LoadTextureNatively(
                        "Textures/MatchMakingCard/PlayGamesJoypad",
                        96, 104,
                        TextureFormat.RGBA32, ext: "png");
        }

        public class PlayerCardTextures
        {
            /// <summary>
            /// Club is the fallback for any card value not listed, and GoldCard maps to the
            /// KingPong file. All cards share one Alpha mask at 512 by 512, and nothing here is
            /// cached.
            /// </summary>
            public ITexturino PlayerCardFront(Models.Domain.PlayerCards playerCard)
            {
                string file;
                switch (playerCard)
                {
                    case Models.Domain.PlayerCards.InternationalCard: file = "International"; break;
                    case Models.Domain.PlayerCards.NationalCard: file = "National"; break;
                    case Models.Domain.PlayerCards.WorldChampCard: file = "WorldChamp"; break;
                    case Models.Domain.PlayerCards.GoldCard: file = "KingPong"; break;
                    default: file = "Club"; break;
                }
                return
                    Assets.Textures.LoadAlphaMaskedTextureNatively("Textures/PlayerCards/" + file,
                            512, 512,
                            "Textures/PlayerCards/Alpha", "jpg");
            }
        }

        public class UnlockNewPlayerCardTextures
        {
            private readonly TextureRepo tr;
            public UnlockNewPlayerCardTextures(TextureRepo tr)
            {
                this.tr = tr;
            }

            /// <summary>
            /// A 256 by 512 RGBA32 texture, cached under its path.
            /// </summary>
            public ITexturino CardStack
                => tr.LoadTextureNatively("Textures/UnlockNewPlayerCard/CardStack",
                        256, 512,
                        TextureFormat.RGBA32, ext: "png");
        }
    }
}
