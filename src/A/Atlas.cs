/*
 * Resolves texture paths into NN values by two routes. LoadTexture, LoadScaled and the QB property
 * go through GetOrCreate, which keeps one NN per path in _atlases and rebuilds it once its QB
 * reads false. The other getters call XQ.WQ.MB or read XQ.WQ.FP directly and never touch _atlases.
 * The nested QDF and UDF receive the owning YDF so they can reach its private loaders, while RDF,
 * SDF and TDF use only XQ.WQ. ZDF and AEF are static tables that build a new YH on every read.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using Texture = UnityEngine.Texture;

namespace A
{
    public sealed class YDF
    {
        /// <summary>
        /// Keyed by resource path. Entries are added only by GetOrCreate. They are removed there
        /// when stale, or by the callback handed to each ON.
        /// </summary>
        private readonly Dictionary<string, NN> _atlases;
        
        public QDF HB { get; private set; }
        
        public RDF IB { get; private set; }
        
        public SDF JB { get; private set; }
        
        public TDF KB { get; private set; }
        
        public UDF LB { get; private set; }
        
        /// <summary>
        /// Only QDF and UDF get this instance, because only they call the private LoadScaled and
        /// LoadTexture; a nested class may use its outer class's private members through such a
        /// reference.
        /// </summary>
        public YDF()
        {
            _atlases = new Dictionary<string, NN>();
            HB = new QDF(this);
            IB = new RDF();
            JB = new SDF();
            KB = new TDF();
            LB = new UDF(this);
        }
        
        /// <summary>
        /// Returns the cached NN for path while its QB reads true; otherwise it drops any stale
        /// entry and builds a new ON. loadTexture runs only on this miss path, so a hit does no
        /// loading. A null path throws from TryGetValue before anything is loaded.
        /// </summary>
        private NN GetOrCreate(string path, bool managed, Func<Texture> loadTexture)
        {
            NN atlas;
            if (_atlases.TryGetValue(path, out atlas))
            {
                if (atlas.QB)
                {
                    return atlas;
                }
                // Removing the stale entry first is what keeps the Add below from throwing on a
                // duplicate key.
                _atlases.Remove(path);
            }
            // The callback removes the entry under this path from _atlases whenever ON invokes it,
            // so an entry can leave the cache without another call here.
            atlas = new ON(loadTexture(), managed, () => _atlases.Remove(path));
            _atlases.Add(path, atlas);
            return atlas;
        }
        
        private NN LoadTexture(string path)
        {
            // Plain textures are registered with managed false; the scaled loaders pass true.
            bool managed = false;
            return GetOrCreate(path, managed, () => NI.FB<Texture>(path));
        }
        
        private NN LoadScaled(string path, float width, float height, TextureFormat format, TextureWrapMode wrapMode = TextureWrapMode.Clamp, FilterMode filterMode = FilterMode.Bilinear, string extension = "png")
        {
            // Width goes through VG.BB twice and height through WG.BB twice before the float cast;
            // the other options go to NI.GB as given.
            return GetOrCreate(path, true, () => NI.GB(path, (float)VG.BB(VG.BB(width)), (float)WG.BB(WG.BB(height)), format, wrapMode, filterMode, extension, false));
        }
        
        /// <summary>
        /// Maps an index to one of nine carousel image names. The switch matches a nullable int, so
        /// null and any value outside 0 to 8 fall to default and give "Random". Example: PB(3)
        /// loads Textures/ArenaCarousel/ChurchHall, while PB(9) or PB() loads
        /// Textures/ArenaCarousel/Random, each through LoadScaled with 400 and 200, RGB24 and the
        /// jpg extension.
        /// </summary>
        public NN PB(int? val = null)
        {
            string arg;
            switch (val)
            {
                case 0:
                    arg = "Garage";
                    break;
                case 1:
                    arg = "ArtsCentre";
                    break;
                case 2:
                    arg = "VillageHall";
                    break;
                case 3:
                    arg = "ChurchHall";
                    break;
                case 4:
                    arg = "DanceStudio";
                    break;
                case 5:
                    arg = "SportsComplex";
                    break;
                case 6:
                    arg = "TableTennisClub";
                    break;
                case 7:
                    arg = "Bounce";
                    break;
                case 8:
                    arg = "NightClub";
                    break;
                default:
                    arg = "Random";
                    break;
            }
            return LoadScaled($"Textures/ArenaCarousel/{arg}", 400f, 200f, TextureFormat.RGB24, TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
        }
        
        /// <summary>
        /// Cached under its path with managed true, like LoadScaled, but loaded through NI.JB,
        /// which takes one more trailing argument after the same kind of options.
        /// </summary>
        public NN QB
        {
            get
            {
                string path = "Textures/BatSkinStand/BatSkinStand";
                bool managed = true;
                return GetOrCreate(path, managed, () => NI.JB("Textures/BatSkinStand/BatSkinStand", 512, 512, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png", false, 4));
            }
        }
        
        /// <summary>
        /// Goes to XQ.WQ.MB with an image path, two integers, a mask path and an extension, so no
        /// entry for it is kept in _atlases.
        /// </summary>
        public NN RB
        {
            get
            {
                return XQ.WQ.MB("Textures/NewSkin", 317, 95, "Textures/NewSkin/Mask", "png");
            }
        }
        
        /// <summary>
        /// Holds the owning YDF only to reach LoadScaled and LoadTexture; getters that use XQ.WQ
        /// instead never touch the owner's cache.
        /// </summary>
        public sealed class QDF
        {
            private readonly YDF _owner;
            
            public QDF(YDF owner)
            {
                _owner = owner;
            }
            
            /// <summary>
            /// BB and PB return values already held on XQ.WQ.FP, so no load happens in them.
            /// </summary>
            public NN BB
            {
                get
                {
                    return XQ.WQ.FP.XC;
                }
            }
            
            public NN CB
            {
                get
                {
                    // CB, DB, FB and IB share the DialogueMask path and the 426 by 457 arguments,
                    // and differ only in their image path.
                    return XQ.WQ.MB("Textures/Atlases/DisconnectConfirm", 426, 457, "Textures/Atlases/DialogueMask", "png");
                }
            }
            
            public NN DB
            {
                get
                {
                    return XQ.WQ.MB("Textures/Atlases/ForfeitConfirm", 426, 457, "Textures/Atlases/DialogueMask", "png");
                }
            }
            
            public NN EB
            {
                get
                {
                    return XQ.WQ.MB("Textures/Atlases/LobbyItems", 710, 353, "Textures/Atlases/LobbyItems/Mask", "png");
                }
            }
            
            public NN FB
            {
                get
                {
                    return XQ.WQ.MB("Textures/Atlases/LostConnection", 426, 457, "Textures/Atlases/DialogueMask", "png");
                }
            }
            
            public NN GB
            {
                get
                {
                    return XQ.WQ.MB("Textures/Atlases/MatchTypeSelection", 712, 354, "Textures/Atlases/MatchTypeSelection/Mask", "png");
                }
            }
            
            public NN HB
            {
                get
                {
                    // Routed through the owner's cache, so repeated reads return the same NN while
                    // its QB stays true.
                    return _owner.LoadScaled("Textures/Atlases/MiniGameSelect", 512f, 512f, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }
            }
            
            public NN IB
            {
                get
                {
                    return XQ.WQ.MB("Textures/Atlases/OpponentQuit", 426, 457, "Textures/Atlases/DialogueMask", "png");
                }
            }
            
            public NN JB
            {
                get
                {
                    return _owner.LoadScaled("Textures/Atlases/Prestige", 256f, 128f, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }
            }
            
            public NN KB
            {
                get
                {
                    return _owner.LoadScaled("Textures/Atlases/Profile", 256f, 256f, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }
            }
            
            public NN LB
            {
                get
                {
                    return _owner.LoadScaled("Textures/Atlases/RecordButtonAtlas", 128f, 56f, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }
            }
            
            public NN MB
            {
                get
                {
                    // Passes null as the mask path, unlike every other XQ.WQ.MB call in this
                    // class.
                    return XQ.WQ.MB("Textures/Atlases/TimeOutSplash", 461, 278, null, "png");
                }
            }
            
            public NN NB
            {
                get
                {
                    // The only caller of LoadTexture, so this is the one entry stored with managed
                    // false.
                    return _owner.LoadTexture("Textures/Atlases/TrophiesAtlas");
                }
            }
            
            public NN OB
            {
                get
                {
                    return _owner.LoadScaled("Textures/Atlases/TrophiesWonDialogAtlas", 256f, 256f, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }
            }
            
            public NN PB
            {
                get
                {
                    return XQ.WQ.FP.YD;
                }
            }
            
            public NN QB
            {
                get
                {
                    return _owner.LoadScaled("Textures/Atlases/VoiceChatAtlas", 114f, 92f, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }
            }
        }
        
        /// <summary>
        /// Both getters use XQ.WQ.MB with their own mask folders, so no owner reference is needed.
        /// </summary>
        public sealed class RDF
        {
            
            public NN AB
            {
                get
                {
                    return XQ.WQ.MB("Textures/MatchMakingCard", 512, 512, "Textures/MatchMakingCard/Mask", "png");
                }
            }
            
            public NN BB
            {
                get
                {
                    return XQ.WQ.MB("Textures/MatchMakingCard/Button", 230, 61, "Textures/MatchMakingCard/Button/Mask", "png");
                }
            }
        }
        
        /// <summary>
        /// All four share one mask path and the 492 by 271 arguments, and differ only in image
        /// name.
        /// </summary>
        public sealed class SDF
        {
            
            public NN AB
            {
                get
                {
                    return XQ.WQ.MB("Textures/MiniGameSelect/GlassTable", 492, 271, "Textures/MiniGameSelect/Mask", "png");
                }
            }
            
            public NN BB
            {
                get
                {
                    return XQ.WQ.MB("Textures/MiniGameSelect/Mystery", 492, 271, "Textures/MiniGameSelect/Mask", "png");
                }
            }
            
            public NN CB
            {
                get
                {
                    return XQ.WQ.MB("Textures/MiniGameSelect/StupidOctagon", 492, 271, "Textures/MiniGameSelect/Mask", "png");
                }
            }
            
            public NN DB
            {
                get
                {
                    return XQ.WQ.MB("Textures/MiniGameSelect/ZoneFight", 492, 271, "Textures/MiniGameSelect/Mask", "png");
                }
            }
        }
        
        public sealed class TDF
        {
            /// <summary>
            /// Starts from "Club" and replaces it only for DC, CC, EC and FC, so any other LAB
            /// keeps "Club". Example: LAB.EC gives Textures/PlayerCards/WorldChamp, loaded as jpg
            /// with the shared Textures/PlayerCards/Alpha mask.
            /// </summary>
            public NN AB(LAB level)
            {
                string arg = "Club";
                switch (level)
                {
                    case LAB.DC:
                        arg = "International";
                        break;
                    case LAB.CC:
                        arg = "National";
                        break;
                    case LAB.EC:
                        arg = "WorldChamp";
                        break;
                    case LAB.FC:
                        arg = "KingPong";
                        break;
                }
                return XQ.WQ.MB("Textures/PlayerCards/" + arg, 512, 512, "Textures/PlayerCards/Alpha", "jpg");
            }
        }
        
        /// <summary>
        /// Holds the owner only for BB, which goes through the cached LoadScaled; CB uses XQ.WQ.MB
        /// instead.
        /// </summary>
        public sealed class UDF
        {
            private readonly YDF _owner;
            
            public UDF(YDF owner)
            {
                _owner = owner;
            }
            
            public NN BB
            {
                get
                {
                    return _owner.LoadScaled("Textures/UnlockNewPlayerCard/CardStack", 256f, 512f, TextureFormat.RGBA32, TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }
            }
            
            /// <summary>
            /// Picks an image name and a pair of numbers for each LAB. FC gives Gold with 431 and
            /// 110, EC gives WorldChamp with 573 and 97, and every other value gives LevelUnlocked
            /// with 538 and 97.
            /// </summary>
            public NN CB(LAB level)
            {
                string arg;
                QG size;
                switch (level)
                {
                    case LAB.FC:
                        arg = "Gold";
                        size = new QG(431f, 110f);
                        break;
                    case LAB.EC:
                        arg = "WorldChamp";
                        size = new QG(573f, 97f);
                        break;
                    default:
                        arg = "LevelUnlocked";
                        size = new QG(538f, 97f);
                        break;
                }
                // size.BB and size.CB are cast to int for XQ.WQ.MB; the cast drops any fraction,
                // which leaves these whole numbers unchanged. No mask path is passed.
                return XQ.WQ.MB("Textures/UnlockNewPlayerCard/" + arg, (int)size.BB, (int)size.CB, null, "png");
            }
        }
    }
    
    /// <summary>
    /// Each getter passes four numbers to YH.EB, sending the first and third through VG.BB and the
    /// second and fourth through WG.BB, with false last. Nothing is cached, so every read calls
    /// YH.EB again.
    /// </summary>
    public static class ZDF
    {
        public static YH AB
        {
            get
            {
                // AB to DB, FB and GB all end in 40 and 56, and their first two numbers step by
                // those same amounts; only EB and HB change the last two.
                return YH.EB(VG.BB(0f), WG.BB(56f), VG.BB(40f), WG.BB(56f), false);
            }
        }
        
        public static YH BB
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(40f), WG.BB(56f), false);
            }
        }
        
        public static YH CB
        {
            get
            {
                return YH.EB(VG.BB(80f), WG.BB(56f), VG.BB(40f), WG.BB(56f), false);
            }
        }
        
        public static YH DB
        {
            get
            {
                return YH.EB(VG.BB(80f), WG.BB(0f), VG.BB(40f), WG.BB(56f), false);
            }
        }
        
        public static YH EB
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(112f), VG.BB(40f), WG.BB(14f), false);
            }
        }
        
        public static YH FB
        {
            get
            {
                return YH.EB(VG.BB(40f), WG.BB(56f), VG.BB(40f), WG.BB(56f), false);
            }
        }
        
        public static YH GB
        {
            get
            {
                return YH.EB(VG.BB(40f), WG.BB(0f), VG.BB(40f), WG.BB(56f), false);
            }
        }
        
        public static YH HB
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(50f), VG.BB(40f), WG.BB(1f), false);
            }
        }
    }
    
    /// <summary>
    /// Built the same way as ZDF, with a fresh YH.EB call on every read. None of its four entries
    /// repeats another's last two numbers.
    /// </summary>
    public static class AEF
    {
        public static YH AB
        {
            get
            {
                return YH.EB(VG.BB(102f), WG.BB(0f), VG.BB(82f), WG.BB(110f), false);
            }
        }
        
        public static YH BB
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(64f), VG.BB(97f), WG.BB(106f), false);
            }
        }
        
        public static YH CB
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(170f), VG.BB(102f), WG.BB(68f), false);
            }
        }
        
        public static YH DB
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(102f), WG.BB(64f), false);
            }
        }
    }
}
