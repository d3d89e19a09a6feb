/*
 * Gathers the game's asset lookups into nested static classes, where each property or method turns
 * a fixed or computed resource path into an animation clip, mesh, HN handle, physics material,
 * cubemap, shader, text style or texture. Paths are handed to NI members, JK.BB or
 * Resources.LoadAll, and many getters keep nothing, so every read fetches again. AO caches text
 * styles in a dictionary keyed by a family prefix plus size, and it builds them from UN fonts and
 * VN textures. WN pairs AO fills and decorations with TQ gradients, so one WN read can reach AO,
 * UN, VN and WQ. WQ owns a path-keyed texture dictionary shared by GetKeyed and MB, and it also
 * keeps per-field caches through GetLazy and GetShared, so a texture cached under one key or field
 * is shared by every caller.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Dalvitro.Unity.TTT;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Holds no members of its own, and nothing needs to be set up before use. Each nested class
    /// groups one asset kind, and any caching happens inside the getters themselves, the first time
    /// they run.
    /// </summary>
    public static class XQ
    {
        /// <summary>
        /// Animation clip lookups. Every getter here passes a fixed path to
        /// NI.DB&lt;AnimationClip&gt; on each read and stores nothing, so a caller that needs the
        /// same clip repeatedly should keep the reference it gets back.
        /// </summary>
        public static class TN
        {
            public static class SN
            {
                /// <summary>
                /// The three clips share one folder and differ only in the final path segment.
                /// Renaming one asset means editing just its own getter.
                /// </summary>
                public static class QN
                {
                    public static AnimationClip AB { get { return NI.DB<AnimationClip>("Animations/MainMenu/CareerMode/IntoClubBinder"); } }
                    public static AnimationClip BB { get { return NI.DB<AnimationClip>("Animations/MainMenu/CareerMode/IntoInternationalBinder"); } }
                    public static AnimationClip CB { get { return NI.DB<AnimationClip>("Animations/MainMenu/CareerMode/IntoNationalBinder"); } }
                } // class QN
                /// <summary>
                /// The single clip here comes from the options folder rather than the career-mode
                /// folder used by QN.
                /// </summary>
                public static class RN
                {
                    public static AnimationClip AB { get { return NI.DB<AnimationClip>("Animations/MainMenu/Options/CreditsAnimation"); } }
                } // class RN
            } // class SN
        } // class TN

        /// <summary>
        /// Builds text styles from a font in UN, a texture in VN and a scale that maps the
        /// requested size onto one of a few baked sizes. FB, GB and UB take a size and store their
        /// results through Cached in styleCache. HB, IB, JB with its fixed-size wrappers, VB, WB
        /// and the YYB builders construct a new object on every call. The named properties further
        /// down are fixed sizes layered on these builders, and the WN title styles are built from
        /// them.
        /// </summary>
        public static class AO
        {
            /// <summary>
            /// Shared by every cached builder in AO and keyed by family prefix plus requested size.
            /// Values are stored as XD and cast back in Cached, so each key must always be filled
            /// with one concrete type. An entry stays until Cached finds its flag cleared and
            /// replaces it.
            /// </summary>
            private static readonly Dictionary<string, XD> styleCache =
                new Dictionary<string, XD> ();

            /// <summary>
            /// Picks the smallest baked font size that covers the request and scales it to fit.
            /// Example: FB(20) uses the 24-size font at 20/24 ≈ 0.833, cached as
            /// "BradleyHandBold20". Anything above 24 uses the 28 font, so 36 scales up to 36/28 ≈
            /// 1.29.
            /// </summary>
            public static RYB FB (int size)
            {
                // Upper bounds are inclusive, so FB(18) uses the 18 font at exactly 1 and FB(19)
                // moves to the 24 font at 19/24 ≈ 0.792. There is no lower bound: FB(0) caches a
                // style at scale 0, and a negative size gives a negative scale. The lambdas run
                // only on a cache miss, so UN and VN are read only when a style is first built or
                // rebuilt.
                if (size <= 18)
                    return Cached<RYB> ("BradleyHandBold" + size,
                        () => new RYB (UN.CB, VN.RB, (float) size / 18));
                // Every band embeds the requested size in the key, not the base size, so 20 and 24
                // are separate entries even though both scale the 24 font.
                if (size <= 24)
                    return Cached<RYB> ("BradleyHandBold" + size,
                        () => new RYB (UN.DB, VN.SB, (float) size / 24));
                return Cached<RYB> ("BradleyHandBold" + size,
                    () => new RYB (UN.EB, VN.TB, (float) size / 28));
            }

            /// <summary>
            /// Sizes up to 26 scale the 26 font; larger sizes scale the 40 font. Example: GB(22)
            /// gives 22/26 ≈ 0.846, and GB(30) gives 30/40 = 0.75.
            /// </summary>
            public static SYB GB (int size)
            {
                // Uses a different key prefix from FB, which keeps each key tied to one type for
                // the cast in Cached. Example: GB(26) is the last size on the small font, at
                // exactly 1. GB(27) jumps to the 40 font at 0.675, so sizes just above 26 are
                // scaled down from the larger font rather than up from the smaller one.
                if (size <= 26)
                    return Cached<SYB> ("CooperConstant" + size,
                        () => new SYB (UN.FB, VN.UB, (float) size / 26));
                return Cached<SYB> ("CooperConstant" + size,
                    () => new SYB (UN.GB, VN.WB, (float) size / 40));
            }

            /// <summary>
            /// Pairs the 26 font with the stroked 26 texture from VN.VB and passes scale through
            /// unchanged. The last argument is fixed at 1, whereas in JB that position carries the
            /// size ratio.
            /// </summary>
            public static TYB HB (float scale = 1f, Color? color = null)
            {
                // Builds a new style on each call with no caching. The colour stays null unless
                // the caller passes one.
                return new TYB (scale, UN.FB, VN.VB, color, 1);
            }

            /// <summary>
            /// Same shape as HB, but on the 40 font and the stroked 40 texture from VN.XB. There is
            /// no size parameter, and the last argument is fixed at 1.
            /// </summary>
            public static TYB IB (float scale = 1f, Color? color = null)
            {
                return new TYB (scale, UN.GB, VN.XB, color, 1);
            }

            /// <summary>
            /// Same 26/40 split as GB, but builds a new style on every call with no caching.
            /// Example: JB(34) uses the 40 font at 34/40 = 0.85.
            /// </summary>
            public static UYB JB (int size, float scale = 1f, Color? color = null)
            {
                // UYB receives both the plain and the stroked texture of whichever font is chosen.
                // Example: JB(18) gives 18/26 ≈ 0.692 on the 26 font, and JB(26) gives exactly 1.
                // JB(27) switches to the 40 font at 27/40 = 0.675.
                if (size <= 26)
                    return new UYB (scale, UN.FB, VN.UB, VN.VB, color, (float) size / 26);
                return new UYB (scale, UN.GB, VN.WB, VN.XB, color, (float) size / 40);
            }

            /// <summary>
            /// KB through TB each fix the size passed to JB. Only KB, LB and MB land on the 26 font
            /// (18/26 ≈ 0.692, 22/26 ≈ 0.846 and 1). NB onward use the 40 font, from 32/40 = 0.8 up
            /// to 46/40 = 1.15.
            /// </summary>
            public static UYB KB (float scale = 1f, Color? color = null)
            {
                return JB (18, scale, color);
            }

            public static UYB LB (float scale = 1f, Color? color = null)
            {
                return JB (22, scale, color);
            }

            public static UYB MB (float scale = 1f, Color? color = null)
            {
                return JB (26, scale, color);
            }

            public static UYB NB (float scale = 1f, Color? color = null)
            {
                return JB (32, scale, color);
            }

            public static UYB OB (float scale = 1f, Color? color = null)
            {
                return JB (34, scale, color);
            }

            public static UYB PB (float scale = 1f, Color? color = null)
            {
                return JB (38, scale, color);
            }

            public static UYB QB (float scale = 1f, Color? color = null)
            {
                return JB (40, scale, color);
            }

            /// <summary>
            /// 44/40 = 1.1, the first wrapper whose scale goes above 1. SB at 1.125 and TB at 1.15
            /// follow.
            /// </summary>
            public static UYB RB (float scale = 1f, Color? color = null)
            {
                return JB (44, scale, color);
            }

            public static UYB SB (float scale = 1f, Color? color = null)
            {
                return JB (45, scale, color);
            }

            public static UYB TB (float scale = 1f, Color? color = null)
            {
                return JB (46, scale, color);
            }

            /// <summary>
            /// Four bands (28, 50, 72, then 132) pick the base font, and the size becomes a
            /// fraction of that base. Example: UB(57) is 57/72 ≈ 0.79, and UB(102) uses the 132
            /// font at 102/132 ≈ 0.773.
            /// </summary>
            public static WYB UB (int size)
            {
                // Bands are tested in rising order, with inclusive upper bounds, so 28, 50 and 72
                // each use their own font at exactly 1. Any size above 72 uses the 132 font, even
                // sizes far below 132: UB(77) gives 77/132 ≈ 0.583.
                if (size <= 28)
                    return Cached<WYB> ("TrebuchetMs" + size,
                        () => new WYB (UN.IB, VN.AC, (float) size / 28));
                if (size <= 50)
                    return Cached<WYB> ("TrebuchetMs" + size,
                        () => new WYB (UN.JB, VN.BC, (float) size / 50));
                if (size <= 72)
                    return Cached<WYB> ("TrebuchetMs" + size,
                        () => new WYB (UN.KB, VN.DC, (float) size / 72));
                // Sizes above 132 scale the 132 font up. UB(150), for example, gives about 1.136.
                return Cached<WYB> ("TrebuchetMs" + size,
                    () => new WYB (UN.HB, VN.YB, (float) size / 132));
            }

            /// <summary>
            /// Uses the 50 font with both its plain and its stroked texture at a fixed 0.8. WB
            /// below is the same at 1. Neither goes through Cached, so every call yields a new
            /// object.
            /// </summary>
            public static XYB VB (float scale = 1f, Color? color = null)
            {
                return new XYB (scale, UN.JB, VN.BC, VN.CC, color, 0.8f);
            }

            public static XYB WB (float scale = 1f, Color? color = null)
            {
                return new XYB (scale, UN.JB, VN.BC, VN.CC, color, 1f);
            }

            /// <summary>
            /// Each YYB builder pairs a font with its decoration texture at a fixed ratio. XB to
            /// AC, GC and HC use the 132 font; BC to FC use the 72 font. Every ratio equals a UB
            /// size over its base in reduced form: 34/44 is 102/132 ≈ 0.773, the same scale as
            /// AO.VC. WN relies on this by pairing each fill with the decoration of equal scale.
            /// </summary>
            public static YYB XB (Color? color = null)
            {
                return new YYB (UN.HB, VN.ZB, color, 34f / 44f);
            }

            /// <summary>
            /// 37/44 reduces from 111/132 ≈ 0.841, the scale of AO.WC, and WN pairs the two in its
            /// silver 111 style.
            /// </summary>
            public static YYB YB (Color? color = null)
            {
                return new YYB (UN.HB, VN.ZB, color, 37f / 44f);
            }

            /// <summary>
            /// 29/33 reduces from 116/132 ≈ 0.879, matching AO.XC, the fill paired with it in
            /// WN.VC.
            /// </summary>
            public static YYB ZB (Color? color = null)
            {
                return new YYB (UN.HB, VN.ZB, color, 29f / 33f);
            }

            /// <summary>
            /// Scale 1 on the 132 font, matching AO.YC (UB(132)), and used by both the blue and the
            /// silver 132 styles in WN.
            /// </summary>
            public static YYB AC (Color? color = null)
            {
                return new YYB (UN.HB, VN.ZB, color, 1f);
            }

            /// <summary>
            /// 24/36 reduces from 48/72 ≈ 0.667, matching AO.GD, which forces the 72 font at size
            /// 48.
            /// </summary>
            public static YYB BC (Color? color = null)
            {
                return new YYB (UN.KB, VN.EC, color, 24f / 36f);
            }

            /// <summary>
            /// 19/36 reduces from 38/72 ≈ 0.528, matching AO.HD, which also forces the 72 font.
            /// </summary>
            public static YYB CC (Color? color = null)
            {
                return new YYB (UN.KB, VN.EC, color, 19f / 36f);
            }

            /// <summary>
            /// 19/24 reduces from 57/72 ≈ 0.792, matching AO.ID, since UB(57) falls in the 72 band.
            /// </summary>
            public static YYB DC (Color? color = null)
            {
                return new YYB (UN.KB, VN.EC, color, 19f / 24f);
            }

            /// <summary>
            /// 11/12 reduces from 66/72 ≈ 0.917, matching AO.JD.
            /// </summary>
            public static YYB EC (Color? color = null)
            {
                return new YYB (UN.KB, VN.EC, color, 11f / 12f);
            }

            /// <summary>
            /// Scale 1 on the 72 font, matching AO.KD, since UB(72) is the top of the 72 band.
            /// </summary>
            public static YYB FC (Color? color = null)
            {
                return new YYB (UN.KB, VN.EC, color, 1f);
            }

            /// <summary>
            /// 21/36 reduces from 77/132 ≈ 0.583, matching AO.LD. Size 77 is past 72, so the 132
            /// font is used.
            /// </summary>
            public static YYB GC (Color? color = null)
            {
                return new YYB (UN.HB, VN.ZB, color, 21f / 36f);
            }

            /// <summary>
            /// 24/36 equals 88/132 ≈ 0.667 and matches AO.MD, which sits on the 132 font. BC has
            /// the same ratio but uses the 72 font.
            /// </summary>
            public static YYB HC (Color? color = null)
            {
                return new YYB (UN.HB, VN.ZB, color, 24f / 36f);
            }

            /// <summary>
            /// Returns the style stored under key and builds it only when missing or no longer
            /// usable. Each font family uses its own key prefix, so the cast to T holds as long as
            /// one prefix always builds one type.
            /// </summary>
            static T Cached<T> (string key, Func<T> create) where T : class, XD
            {
                XD style;
                if (styleCache.TryGetValue (key, out style)) {
                    // An entry is returned only while this flag is set. Otherwise it is dropped
                    // and rebuilt below, so Add on the next line never meets a duplicate key.
                    if (((WD<XD>) style).QB)
                        return (T) style;
                    styleCache.Remove (key);
                }
                // create runs only after any stale entry has been removed. If create throws, Add
                // is never reached and the key stays absent, so the next call tries to build it
                // again.
                style = create.Invoke ();
                styleCache.Add (key, style);
                return (T) style;
            }

            /// <summary>
            /// Bicubik has one baked size, so the scale is fixed at 1 and the key carries no size.
            /// </summary>
            public static RYB JC {
                get { return Cached<RYB> ("Bicubik40", () => new RYB (UN.BB, VN.QB, 1f)); }
            }

            /// <summary>
            /// KC to NC fix FB sizes 18, 20, 24 and 28. Their scales are 1 on the 18 font, 20/24 ≈
            /// 0.833, 1 on the 24 font and 1 on the 28 font, and each is cached under its own size
            /// key.
            /// </summary>
            public static RYB KC { get { return FB (18); } }

            public static RYB LC { get { return FB (20); } }

            public static RYB MC { get { return FB (24); } }

            public static RYB NC { get { return FB (28); } }

            /// <summary>
            /// OC to SC fix GB sizes 22, 26, 30, 34 and 40. Only OC (≈0.846) and PC (1) use the 26
            /// font; QC, RC and SC scale the 40 font to 0.75, 0.85 and 1.
            /// </summary>
            public static SYB OC { get { return GB (22); } }

            public static SYB PC { get { return GB (26); } }

            public static SYB QC { get { return GB (30); } }

            public static SYB RC { get { return GB (34); } }

            public static SYB SC { get { return GB (40); } }

            /// <summary>
            /// Unlike the styles around it, TC and UC return a raw Font fetched by fixed path
            /// through NI.FB, with no scale applied and nothing kept in styleCache.
            /// </summary>
            public static Font TC {
                get { return NI.FB<Font> ("Fonts/CooperConstant40_old"); }
            }

            public static Font UC {
                get { return NI.FB<Font> ("Fonts/CourierNewBold12_old"); }
            }

            /// <summary>
            /// VC to YC feed the top WN title styles. Sizes 102, 111, 116 and 132 all fall in the
            /// 132 band, so their scales are about 0.773, 0.841, 0.879 and 1.
            /// </summary>
            public static WYB VC { get { return UB (102); } }

            public static WYB WC { get { return UB (111); } }

            public static WYB XC { get { return UB (116); } }

            public static WYB YC { get { return UB (132); } }

            /// <summary>
            /// ZC to DD use the 28 font at 18/28 ≈ 0.643, 20/28 ≈ 0.714, 22/28 ≈ 0.786, 23/28 ≈
            /// 0.821 and 1. ED's 32 moves to the 50 font at 0.64.
            /// </summary>
            public static WYB ZC { get { return UB (18); } }

            public static WYB AD { get { return UB (20); } }

            public static WYB BD { get { return UB (22); } }

            public static WYB CD { get { return UB (23); } }

            public static WYB DD { get { return UB (28); } }

            public static WYB ED { get { return UB (32); } }

            public static WYB FD {
                get {
                    // Forces the 72 font, where UB(44) would pick the 50 font. Both use the key
                    // "TrebuchetMs44", so whichever runs first decides what the cache holds until
                    // that entry is dropped.
                    return Cached<WYB> ("TrebuchetMs" + 44,
                        () => new WYB (UN.KB, VN.DC, 44f / 72f));
                }
            }

            public static WYB GD {
                get {
                    // Uses the key that UB(48) would use, but always with the 72 font at 48/72 ≈
                    // 0.667. Whichever call fills the key first wins.
                    return Cached<WYB> ("TrebuchetMs" + 48,
                        () => new WYB (UN.KB, VN.DC, 48f / 72f));
                }
            }

            public static WYB HD {
                get {
                    // Uses the key that UB(38) would use, but always with the 72 font at 38/72 ≈
                    // 0.528, where UB would pick the 50 font. Whichever call fills the key first
                    // wins.
                    return Cached<WYB> ("TrebuchetMs" + 38,
                        () => new WYB (UN.KB, VN.DC, 38f / 72f));
                }
            }

            /// <summary>
            /// ID to MD back WN styles together with GD and HD. Sizes 57, 66 and 72 fall in the 72
            /// band (≈0.792, ≈0.917 and 1). Sizes 77 and 88 fall into the 132 band at ≈0.583 and
            /// ≈0.667.
            /// </summary>
            public static WYB ID { get { return UB (57); } }

            public static WYB JD { get { return UB (66); } }

            public static WYB KD { get { return UB (72); } }

            public static WYB LD { get { return UB (77); } }

            public static WYB MD { get { return UB (88); } }

            /// <summary>
            /// Maps each baked font name to a CCFont asset under a folder that includes the current
            /// GN.DB.DB value, so a change to that value changes which folder later reads use. Each
            /// property serves one fixed name, and every style builder in AO reaches these only
            /// from inside its factory.
            /// </summary>
            public static class UN
            {
                /// <summary>
                /// The path repeats the font name and scale. Example: name "Bicubik40" with scale s
                /// gives "Fonts/Bicubik40/Bicubik40_s/Bicubik40_s". These fonts are not cached
                /// here; each property call loads again.
                /// </summary>
                private static CCFont Load (string name)
                {
                    // Read on every call rather than stored, so the path always reflects the value
                    // at the moment of the call.
                    var scale = GN.DB.DB;
                    var path = JK.BB ("Fonts/{0}/{0}_{1}/{0}_{1}", name, scale);
                    return NI.DB<CCFont> (path);
                }

                public static CCFont BB { get { return Load ("Bicubik40"); } }

                public static CCFont CB { get { return Load ("BradleyHandBold18"); } }

                public static CCFont DB { get { return Load ("BradleyHandBold24"); } }

                public static CCFont EB { get { return Load ("BradleyHandBold28"); } }

                public static CCFont FB { get { return Load ("CooperConstant26"); } }

                public static CCFont GB { get { return Load ("CooperConstant40"); } }

                public static CCFont HB { get { return Load ("TrebuchetMS132"); } }

                public static CCFont IB { get { return Load ("TrebuchetMS28"); } }

                public static CCFont JB { get { return Load ("TrebuchetMS50"); } }

                public static CCFont KB { get { return Load ("TrebuchetMS72"); } }
            }

            /// <summary>
            /// Keeps one texture wrapper per baked font file, including the stroked and decoration
            /// variants, in the private fields below. Unlike UN, each getter reuses its field until
            /// Load decides to rebuild it, so every style built from that getter receives the same
            /// wrapper object in the meantime.
            /// </summary>
            public static class VN
            {
                /// <summary>
                /// Each field backs exactly one getter, and that getter always passes the same name
                /// and suffix, so a field only ever holds one file.
                /// </summary>
                private static NN bicubik40, bradleyHandBold18, bradleyHandBold24, bradleyHandBold28,
                    cooperConstant26, cooperConstant26Stroked, cooperConstant40, cooperConstant40Stroked,
                    trebuchet132, trebuchet132Decoration, trebuchet28, trebuchet50, trebuchet50Stroked,
                    trebuchet72, trebuchet72Decoration;

                /// <summary>
                /// Keeps one texture wrapper per field and reloads only when the field is empty or
                /// the wrapper reports this flag. The suffix is added to the file name only, so
                /// "_DM_Stroked" and "_Decoration" sit in the same folder as the plain texture.
                /// </summary>
                private static NN Load (ref NN cached, string name, string suffix = "")
                {
                    // A null field means the wrapper was never built. Otherwise the field is kept
                    // while PB is false, the same test GetLazy in WQ uses, and the opposite sense
                    // of the QB test in Cached and GetKeyed.
                    if (cached != null && !((WD<NN>) cached).PB)
                        return cached;
                    // The scale is read only after the early return, so a field filled at one
                    // scale keeps that texture until its flag calls for a rebuild. Only then is
                    // the current scale read into the path.
                    var scale = GN.DB.DB;
                    var path = JK.BB ("Fonts/{0}/{0}_{1}/{0}_{1}{2}", name, scale, suffix);
                    // GetLazy in WQ passes true as the wrapper's second argument; here it is
                    // false, and there is no removal callback.
                    var texture = NI.DB<Texture2D> (path);
                    // The new wrapper is written back through the ref field, so the next call
                    // reuses it.
                    return cached = new ON (texture, false, null);
                }

                public static NN QB { get { return Load (ref bicubik40, "Bicubik40"); } }

                public static NN RB {
                    get { return Load (ref bradleyHandBold18, "BradleyHandBold18"); }
                }

                public static NN SB {
                    get { return Load (ref bradleyHandBold24, "BradleyHandBold24"); }
                }

                public static NN TB {
                    get { return Load (ref bradleyHandBold28, "BradleyHandBold28"); }
                }

                public static NN UB {
                    get { return Load (ref cooperConstant26, "CooperConstant26"); }
                }

                /// <summary>
                /// VB and XB reuse the base names of UB and WB but keep separate fields, so the
                /// plain and stroked textures of one font are rebuilt independently of each other.
                /// </summary>
                public static NN VB {
                    get {
                        return Load (ref cooperConstant26Stroked, "CooperConstant26", "_DM_Stroked");
                    }
                }

                public static NN WB {
                    get { return Load (ref cooperConstant40, "CooperConstant40"); }
                }

                public static NN XB {
                    get {
                        return Load (ref cooperConstant40Stroked, "CooperConstant40", "_DM_Stroked");
                    }
                }

                public static NN YB {
                    get { return Load (ref trebuchet132, "TrebuchetMS132"); }
                }

                /// <summary>
                /// ZB and EC are the decoration textures that the YYB builders in AO pair with the
                /// 132 and 72 fonts.
                /// </summary>
                public static NN ZB {
                    get {
                        return Load (ref trebuchet132Decoration, "TrebuchetMs132", "_Decoration");
                    }
                }

                public static NN AC {
                    get { return Load (ref trebuchet28, "TrebuchetMS28"); }
                }

                public static NN BC {
                    get { return Load (ref trebuchet50, "TrebuchetMS50"); }
                }

                public static NN CC {
                    get {
                        return Load (ref trebuchet50Stroked, "TrebuchetMs50", "_DM_Stroked");
                    }
                }

                public static NN DC {
                    get { return Load (ref trebuchet72, "TrebuchetMS72"); }
                }

                public static NN EC {
                    get {
                        return Load (ref trebuchet72Decoration, "TrebuchetMs72", "_Decoration");
                    }
                }
            }

            /// <summary>
            /// Builds title styles from three parts: a fill style from AO, the decoration style of
            /// equal scale, and one of the TQ gradients, blue (EB) or silver (FB). PC and QC pick a
            /// style by size band. Each named getter keeps its result in its own field through
            /// GetOrCreate.
            /// </summary>
            public static class WN
            {
                /// <summary>
                /// One field per colour and size. A getter fills its field on first use and returns
                /// it until the stored object reports PB, at which point GetOrCreate replaces it.
                /// </summary>
                private static VYB blue102, silver102, silver111, blue116, blue132, silver132,
                    blue48, blue38, silver38, silver48, blue57, silver57, blue66, silver66,
                    blue72, silver72, blue77, silver77, blue88, silver88;

                [RF]
                public static VYB PC (int size)
                {
                    // Bands are inclusive upper bounds tested in rising order, so each size maps
                    // to the next listed style at or above it. For example, 40 gives the blue 48
                    // style and 60 gives the blue 66 style. Every size up to 38, including zero
                    // and negatives, gives ZC.
                    if (size <= 38)
                        return ZC;
                    if (size <= 48)
                        return YC;
                    if (size <= 57)
                        return DD;
                    if (size <= 66)
                        return FD;
                    if (size <= 72)
                        return HD;
                    if (size <= 77)
                        return JD;
                    if (size <= 88)
                        return LD;
                    // Above 88 the split is 89–102 to the blue 102 style, 103–116 to blue 116, and
                    // above 116 to blue 132. Example: 110 gives VC. The blue set has no 111 style,
                    // while QC's silver set does.
                    return size <= 102 ? SC : size > 116 ? WC : VC;
                }

                /// <summary>
                /// Silver counterpart of PC with its own upper bands. Sizes 89–102 give the 102
                /// style, 103–111 give 111, and above 111 gives 132. Example: 105 gives UC.
                /// </summary>
                public static VYB QC (int size)
                {
                    // Same lower bands as PC, but with the silver getters. Example: 50 gives ED,
                    // the silver 57 style, and anything up to 38 gives AD.
                    if (size <= 38)
                        return AD;
                    if (size <= 48)
                        return CD;
                    if (size <= 57)
                        return ED;
                    if (size <= 66)
                        return GD;
                    if (size <= 72)
                        return ID;
                    if (size <= 77)
                        return KD;
                    if (size <= 88)
                        return MD;
                    return size <= 102 ? TC : size > 111 ? XC : UC;
                }

                /// <summary>
                /// Creates on first use or after the cached style reports this flag, and stores the
                /// result in the caller's field.
                /// </summary>
                static VYB GetOrCreate (ref VYB cached, Func<VYB> create)
                {
                    return cached != null && !cached.PB ? cached : cached = create.Invoke ();
                }

                /// <summary>
                /// Each factory runs only on a miss. AO.VC comes from the shared style cache, while
                /// AO.XB builds a fresh decoration style every time the factory runs. The blue
                /// gradient is TQ.EB.
                /// </summary>
                public static VYB SC {
                    get {
                        return GetOrCreate (ref blue102,
                            () => new VYB (AO.VC, AO.XB (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// Same fill and decoration as SC, but with the silver gradient. Both read AO.VC,
                /// so while that entry stays valid they hold the same cached fill object.
                /// </summary>
                public static VYB TC {
                    get {
                        return GetOrCreate (ref silver102,
                            () => new VYB (AO.VC, AO.XB (), WQ.TQ.FB));
                    }
                }

                /// <summary>
                /// The only style at size 111. PC has no blue counterpart, so only QC's 103–111
                /// band reaches it.
                /// </summary>
                public static VYB UC {
                    get {
                        return GetOrCreate (ref silver111,
                            () => new VYB (AO.WC, AO.YB (), WQ.TQ.FB));
                    }
                }

                /// <summary>
                /// The blue 116 style returned by PC for 103–116. Its fill scale of 116/132 and its
                /// decoration ratio of 29/33 are both ≈0.879.
                /// </summary>
                public static VYB VC {
                    get {
                        return GetOrCreate (ref blue116,
                            () => new VYB (AO.XC, AO.ZB (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// Fill and decoration are both at scale 1 on the 132 font. PC uses this style for
                /// every size above 116.
                /// </summary>
                public static VYB WC {
                    get {
                        return GetOrCreate (ref blue132,
                            () => new VYB (AO.YC, AO.AC (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// Silver twin of WC. QC returns it for every size above 111.
                /// </summary>
                public static VYB XC {
                    get {
                        return GetOrCreate (ref silver132,
                            () => new VYB (AO.YC, AO.AC (), WQ.TQ.FB));
                    }
                }

                /// <summary>
                /// AO.GD forces the 72 font at 48/72, and BC's 24/36 is the same ≈0.667 on that
                /// font's decoration. PC returns this style for 39–48.
                /// </summary>
                public static VYB YC {
                    get {
                        return GetOrCreate (ref blue48,
                            () => new VYB (AO.GD, AO.BC (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// AO.HD and CC both come to ≈0.528 on the 72 font. This is PC's lowest band.
                /// </summary>
                public static VYB ZC {
                    get {
                        return GetOrCreate (ref blue38,
                            () => new VYB (AO.HD, AO.CC (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// Silver twin of ZC, used for QC's lowest band, which includes zero and negative
                /// sizes.
                /// </summary>
                public static VYB AD {
                    get {
                        return GetOrCreate (ref silver38,
                            () => new VYB (AO.HD, AO.CC (), WQ.TQ.FB));
                    }
                }

                public static VYB BD {
                    get {
                        return GetOrCreate (ref silver48,
                            () => new VYB (AO.GD, AO.BC (), WQ.TQ.FB));
                    }
                }

                /// <summary>
                /// QC returns this getter's style for sizes 39–48.
                /// </summary>
                public static VYB CD {
                    get {
                        return GetOrCreate (ref silver48,
                            () => new VYB (AO.GD, AO.BC (), WQ.TQ.FB));
                    }
                }

                /// <summary>
                /// 57/72 from AO.ID and 19/24 from DC are both ≈0.792. PC returns this style for
                /// 49–57.
                /// </summary>
                public static VYB DD {
                    get {
                        return GetOrCreate (ref blue57,
                            () => new VYB (AO.ID, AO.DC (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// Silver twin of DD, used for QC's 49–57 band.
                /// </summary>
                public static VYB ED {
                    get {
                        return GetOrCreate (ref silver57,
                            () => new VYB (AO.ID, AO.DC (), WQ.TQ.FB));
                    }
                }

                /// <summary>
                /// 66/72 from AO.JD and 11/12 from EC are both ≈0.917. PC returns this style for
                /// 58–66.
                /// </summary>
                public static VYB FD {
                    get {
                        return GetOrCreate (ref blue66,
                            () => new VYB (AO.JD, AO.EC (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// Silver twin of FD, used for QC's 58–66 band.
                /// </summary>
                public static VYB GD {
                    get {
                        return GetOrCreate (ref silver66,
                            () => new VYB (AO.JD, AO.EC (), WQ.TQ.FB));
                    }
                }

                /// <summary>
                /// Fill and decoration are both at scale 1 on the 72 font. PC returns this style
                /// for 67–72.
                /// </summary>
                public static VYB HD {
                    get {
                        return GetOrCreate (ref blue72,
                            () => new VYB (AO.KD, AO.FC (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// Silver twin of HD, used for QC's 67–72 band.
                /// </summary>
                public static VYB ID {
                    get {
                        return GetOrCreate (ref silver72,
                            () => new VYB (AO.KD, AO.FC (), WQ.TQ.FB));
                    }
                }

                /// <summary>
                /// AO.LD at 77/132 and GC at 21/36 are both ≈0.583 on the 132 font. PC returns this
                /// style for 73–77.
                /// </summary>
                public static VYB JD {
                    get {
                        return GetOrCreate (ref blue77,
                            () => new VYB (AO.LD, AO.GC (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// Silver twin of JD, used for QC's 73–77 band.
                /// </summary>
                public static VYB KD {
                    get {
                        return GetOrCreate (ref silver77,
                            () => new VYB (AO.LD, AO.GC (), WQ.TQ.FB));
                    }
                }

                /// <summary>
                /// AO.MD at 88/132 and HC at 24/36 are both ≈0.667 on the 132 font. PC returns this
                /// style for 78–88.
                /// </summary>
                public static VYB LD {
                    get {
                        return GetOrCreate (ref blue88,
                            () => new VYB (AO.MD, AO.HC (), WQ.TQ.EB));
                    }
                }

                /// <summary>
                /// Silver twin of LD, used for QC's 78–88 band.
                /// </summary>
                public static VYB MD {
                    get {
                        return GetOrCreate (ref silver88,
                            () => new VYB (AO.MD, AO.HC (), WQ.TQ.FB));
                    }
                }
            }
        }

        /// <summary>
        /// Mesh lookups. Bat parts in CO are found by name among every mesh in one resource folder,
        /// using Resources.LoadAll. The other groups pass a fixed path to NI.DB&lt;Mesh&gt; on
        /// every read and keep nothing.
        /// </summary>
        public static class HO
        {
            public static class CO
            {
                /// <summary>
                /// The +1 turns a zero-based bat index into the one-based, two-digit file number.
                /// Example: index 0 loads "Models/Bats/bat_01" and picks the mesh named
                /// "bat01_handle". Returns null when no mesh has that name.
                /// </summary>
                static Mesh LoadPart (int batIndex, string part)
                {
                    // The index given to GK.EB comes with the bounds 0 and 8, and the +1 is
                    // applied to its result, so both the folder number and the mesh name below are
                    // built from that adjusted value.
                    batIndex = GK.EB (batIndex, 0, 8) + 1;
                    // Resources.LoadAll returns every Mesh under that folder, and FirstOrDefault
                    // keeps the first one whose name matches exactly. The folder and the mesh name
                    // must therefore carry the same two-digit number. The whole folder is loaded
                    // on each call, even though only one mesh is used.
                    return Resources.LoadAll<Mesh> (JK.BB ("Models/Bats/bat_{0:00}", batIndex))
                                    .FirstOrDefault (mesh => mesh.name == JK.BB ("bat{0:00}_{1}", batIndex, part));
                }

                /// <summary>
                /// BB, CB and DB differ only in the part suffix. Each one does its own LoadAll, so
                /// fetching all three parts of a bat scans the folder three times.
                /// </summary>
                public static Mesh BB (int batIndex) { return LoadPart (batIndex, "handle"); }

                public static Mesh CB (int batIndex) { return LoadPart (batIndex, "rubber"); }

                public static Mesh DB (int batIndex) { return LoadPart (batIndex, "skin"); }
            } // class CO

            public static class DO
            {
                public static Mesh AB {
                    get {
                        return NI.DB<Mesh> ("Models/BatCarousel/LOCK_tableShadow");
                    }
                }
            } // class DO

            /// <summary>
            /// Main-menu mode meshes, one fixed path each. The arcade and options title meshes sit
            /// in the nested EO and FO classes.
            /// </summary>
            public static class GO
            {
                public static Mesh AB {
                    get { return NI.DB<Mesh> ("Models/MainMenu/CareerMode"); }
                }

                public static Mesh BB {
                    get { return NI.DB<Mesh> ("Models/MainMenu/Multiplayer"); }
                }

                public static Mesh CB {
                    get { return NI.DB<Mesh> ("Models/MainMenu/QuickGame"); }
                }

                public static class EO
                {
                    public static Mesh AB {
                        get {
                            return NI.DB<Mesh> ("Models/MainMenu/Arcade/Title");
                        }
                    }
                } // class EO

                public static class FO
                {
                    public static Mesh AB {
                        get {
                            return NI.DB<Mesh> ("Models/MainMenu/Options/Title");
                        }
                    }
                } // class FO
            } // class GO
        }

        /// <summary>
        /// HN lookups through NI.EB. Most use fixed paths grouped by area, while FB and the nested
        /// QO and RO choose a path from an index or a card value. Nothing here is cached, so
        /// repeated reads call NI.EB each time.
        /// </summary>
        public static class SO
        {
            public static HN AB {
                get { return NI.EB ("Models/batSkinStand"); }
            }

            public static HN BB {
                get { return NI.EB ("Models/connectionStrength"); }
            }

            public static HN CB {
                get { return NI.EB ("Models/keyboard"); }
            }

            public static HN DB {
                get { return NI.EB ("Models/playerCard"); }
            }

            public static HN EB {
                get { return NI.EB ("Models/playerCardStack"); }
            }

            /// <summary>
            /// Index 0 and any value outside 1–8 fall to bat_01, so index n maps to bat_0(n+1).
            /// </summary>
            public static HN FB (int batIndex)
            {
                // Every value is listed explicitly, so any index without a case, including
                // negatives, reaches the default. HO.CO instead adjusts its index through GK.EB
                // before numbering.
                switch (batIndex) {
                case 1:
                    return NI.EB ("Models/Bats/bat_02");
                case 2:
                    return NI.EB ("Models/Bats/bat_03");
                case 3:
                    return NI.EB ("Models/Bats/bat_04");
                case 4:
                    return NI.EB ("Models/Bats/bat_05");
                case 5:
                    return NI.EB ("Models/Bats/bat_06");
                case 6:
                    return NI.EB ("Models/Bats/bat_07");
                case 7:
                    return NI.EB ("Models/Bats/bat_08");
                case 8:
                    return NI.EB ("Models/Bats/bat_09");
                default:
                    return NI.EB ("Models/Bats/bat_01");
                }
            }

            public static HN GB {
                get { return NI.EB ("Models/openAndClosedPadlock"); }
            }

            /// <summary>
            /// Three pieces of one mini-game table, each with its own path under a shared folder.
            /// </summary>
            public static class JO
            {
                public static class IO
                {
                    public static HN AB {
                        get {
                            return NI.EB (
                                "Models/MiniGames/GlassTable/scorer");
                        }
                    }

                    public static HN BB {
                        get {
                            return NI.EB (
                                "Models/MiniGames/GlassTable/table");
                        }
                    }

                    public static HN CB {
                        get {
                            return NI.EB (
                                "Models/MiniGames/GlassTable/targets");
                        }
                    }
                } // class IO
            } // class JO

            /// <summary>
            /// Career-mode pieces, one fixed path per property. The trophy variants sit in the
            /// nested KO class.
            /// </summary>
            public static class LO
            {
                public static HN AB {
                    get {
                        return NI.EB ("Models/CareerMode/AccuracyZone");
                    }
                }

                public static HN BB {
                    get {
                        return NI.EB ("Models/CareerMode/AwardsText");
                    }
                }

                public static HN CB {
                    get {
                        return NI.EB ("Models/CareerMode/GameCenterText");
                    }
                }

                public static HN DB {
                    get {
                        return NI.EB ("Models/CareerMode/GameCircleText");
                    }
                }

                public static HN EB {
                    get {
                        return NI.EB ("Models/CareerMode/HalfTableTargets");
                    }
                }

                public static HN FB {
                    get {
                        return NI.EB ("Models/CareerMode/LeagueTable");
                    }
                }

                public static HN GB {
                    get {
                        return NI.EB ("Models/CareerMode/LittleHouseDude");
                    }
                }

                public static HN HB {
                    get {
                        return NI.EB ("Models/CareerMode/LittleHouse");
                    }
                }

                public static HN IB {
                    get {
                        return NI.EB (
                            "Models/CareerMode/LittleHouseRearView");
                    }
                }

                public static HN JB {
                    get {
                        return NI.EB ("Models/CareerMode/LittleHouseWall");
                    }
                }

                public static HN KB {
                    get {
                        return NI.EB ("Models/CareerMode/PlayGamesText");
                    }
                }

                public static HN LB {
                    get {
                        return NI.EB ("Models/CareerMode/ReputationSmall");
                    }
                }

                public static HN MB {
                    get {
                        return NI.EB ("Models/CareerMode/SkittleSequence");
                    }
                }

                public static HN NB {
                    get {
                        return NI.EB ("Models/CareerMode/Squares");
                    }
                }

                public static HN OB {
                    get { return NI.EB ("Models/CareerMode/Timer"); }
                }

                public static HN PB {
                    get {
                        return NI.EB (
                            "Models/CareerMode/TournamentKnockout");
                    }
                }

                public static HN QB {
                    get {
                        return NI.EB (
                            "Models/CareerMode/TournamentSpecials");
                    }
                }

                public static HN RB {
                    get {
                        return NI.EB (
                            "Models/CareerMode/TournamentWindowEdging");
                    }
                }

                public static HN SB {
                    get {
                        return NI.EB ("Models/CareerMode/Workbench");
                    }
                }

                /// <summary>
                /// Nine trophies form a grid of three event kinds (knockout, league, specials) by
                /// three tiers (club, international, national). Each trophy has its own property
                /// rather than a computed path, so adding a tier means adding getters.
                /// </summary>
                public static class KO
                {
                    public static HN AB {
                        get {
                            return NI.EB (
                                "Models/CareerMode/Trophies/TrophyKnockoutClub");
                        }
                    }

                    public static HN BB {
                        get {
                            return NI.EB (
                                "Models/CareerMode/Trophies/TrophyKnockoutInternational");
                        }
                    }

                    public static HN CB {
                        get {
                            return NI.EB (
                                "Models/CareerMode/Trophies/TrophyKnockoutNational");
                        }
                    }

                    public static HN DB {
                        get {
                            return NI.EB (
                                "Models/CareerMode/Trophies/TrophyLeagueClub");
                        }
                    }

                    public static HN EB {
                        get {
                            return NI.EB (
                                "Models/CareerMode/Trophies/TrophyLeagueInternational");
                        }
                    }

                    public static HN FB {
                        get {
                            return NI.EB (
                                "Models/CareerMode/Trophies/TrophyLeagueNational");
                        }
                    }

                    public static HN GB {
                        get {
                            return NI.EB (
                                "Models/CareerMode/Trophies/TrophySpecialsClub");
                        }
                    }

                    public static HN HB {
                        get {
                            return NI.EB (
                                "Models/CareerMode/Trophies/TrophySpecialsInternational");
                        }
                    }

                    public static HN IB {
                        get {
                            return NI.EB (
                                "Models/CareerMode/Trophies/TrophySpecialsNational");
                        }
                    }
                } // class KO
            } // class LO

            /// <summary>
            /// Environment models, one per property, each with its own fixed path under the
            /// Environments folder.
            /// </summary>
            public static class MO
            {
                public static HN AB {
                    get {
                        return NI.EB (
                            "Models/Environments/MOD_ENV_artsCentre");
                    }
                }

                public static HN BB {
                    get {
                        return NI.EB ("Models/Environments/MOD_ENV_bounce");
                    }
                }

                public static HN CB {
                    get {
                        return NI.EB (
                            "Models/Environments/MOD_ENV_boysBrigade");
                    }
                }

                public static HN DB {
                    get {
                        return NI.EB (
                            "Models/Environments/MOD_ENV_churchhall");
                    }
                }

                public static HN EB {
                    get {
                        return NI.EB (
                            "Models/Environments/MOD_ENV_danceStudio");
                    }
                }

                public static HN FB {
                    get {
                        return NI.EB ("Models/Environments/MOD_ENV_dgOne");
                    }
                }

                public static HN GB {
                    get {
                        return NI.EB ("Models/Environments/MOD_ENV_dttc");
                    }
                }

                public static HN HB {
                    get {
                        return NI.EB ("Models/Environments/MOD_ENV_garage");
                    }
                }

                public static HN IB {
                    get {
                        return NI.EB (
                            "Models/Environments/MOD_ENV_nightclub");
                    }
                }
            } // class MO

            /// <summary>
            /// Quick-game panels. The arcade pieces sit in the nested NO class, each with a fixed
            /// path.
            /// </summary>
            public static class OO
            {
                public static HN AB {
                    get {
                        return NI.EB (
                            "Models/MainMenu/QuickGameSettingsPanel");
                    }
                }

                public static HN BB {
                    get {
                        return NI.EB (
                            "Models/MainMenu/QuickGameVersusPanel");
                    }
                }

                public static class NO
                {
                    public static HN AB {
                        get {
                            return NI.EB (
                                "Models/MainMenu/Arcade/ArcadeStands");
                        }
                    }

                    public static HN BB {
                        get {
                            return NI.EB (
                                "Models/MainMenu/Arcade/ArcadeStandsModalDialogShapes");
                        }
                    }

                    public static HN CB {
                        get {
                            return NI.EB (
                                "Models/MainMenu/Arcade/BooksStack");
                        }
                    }

                    public static HN DB {
                        get {
                            return NI.EB (
                                "Models/MainMenu/Arcade/RobotAdvanced");
                        }
                    }
                } // class NO
            } // class OO

            /// <summary>
            /// Match pieces. DB to FB read from the Scorers folder rather than Match, so moving
            /// either folder affects only its own properties.
            /// </summary>
            public static class PO
            {
                public static HN AB {
                    get {
                        return NI.EB ("Models/Match/BoostMatch");
                    }
                }

                public static HN BB {
                    get {
                        return NI.EB ("Models/Match/BoostRefill");
                    }
                }

                public static HN CB {
                    get {
                        return NI.EB (
                            "Models/Match/EventDescriptionPanel");
                    }
                }

                public static HN DB {
                    get {
                        return NI.EB ("Models/Scorers/SCORER_MACHINE");
                    }
                }

                public static HN EB {
                    get {
                        return NI.EB ("Models/Scorers/SCORER_OCCLUSION");
                    }
                }

                public static HN FB {
                    get {
                        return NI.EB ("Models/Scorers/SCORER_TABLE");
                    }
                }
            } // class PO

            public static class QO
            {
                public static HN AB {
                    get {
                        return NI.EB ("Models/PlayerCardKuto/kuto");
                    }
                }

                /// <summary>
                /// Any LAB value not listed falls to the club backdrop. WQ.CQ.AB uses the same
                /// mapping for the matching textures, so a new card type needs a case in both
                /// places.
                /// </summary>
                public static HN BB (LAB card)
                {
                    switch (card) {
                    case LAB.GoldCard:
                        return NI.EB (
                            "Models/PlayerCardKuto/Backdrop/backdropGold");
                    case LAB.NationalCard:
                        return NI.EB (
                            "Models/PlayerCardKuto/Backdrop/backdropNational");
                    case LAB.InternationalCard:
                        return NI.EB (
                            "Models/PlayerCardKuto/Backdrop/backdropInternational");
                    case LAB.WorldChampCard:
                        return NI.EB (
                            "Models/PlayerCardKuto/Backdrop/backdropWorld");
                    default:
                        return NI.EB (
                            "Models/PlayerCardKuto/Backdrop/backdropClub");
                    }
                }
            } // class QO

            public static class RO
            {
                /// <summary>
                /// Only table 6 has its own folded model; every other index shares the first one.
                /// </summary>
                public static HN AB (int tableIndex)
                {
                    // Index 6 is also the index that BB maps to TABLE_007, so the folded and
                    // unfolded models line up for that table. Every other index gets folded 001.
                    if (tableIndex == 6)
                        return NI.EB ("Models/Tables/TABLE_FOLDED_007");
                    return NI.EB ("Models/Tables/TABLE_FOLDED_001");
                }

                public static HN BB (int tableIndex)
                {
                    // Index n maps to TABLE_00(n+1) for 1–8. Index 17 selects the GT variant of
                    // table 006, and every other value falls back to TABLE_001.
                    switch (tableIndex) {
                    case 1:
                        return NI.EB ("Models/Tables/TABLE_002");
                    case 2:
                        return NI.EB ("Models/Tables/TABLE_003");
                    case 3:
                        return NI.EB ("Models/Tables/TABLE_004");
                    case 4:
                        return NI.EB ("Models/Tables/TABLE_005");
                    case 5:
                        return NI.EB ("Models/Tables/TABLE_006");
                    case 6:
                        return NI.EB ("Models/Tables/TABLE_007");
                    case 7:
                        return NI.EB ("Models/Tables/TABLE_008");
                    case 8:
                        return NI.EB ("Models/Tables/TABLE_009");
                    case 17:
                        return NI.EB ("Models/Tables/TABLE_006_GT");
                    default:
                        return NI.EB ("Models/Tables/TABLE_001");
                    }
                }

                public static HN CB {
                    get {
                        return NI.EB ("Models/Tables/TABLE_OCCLUSION");
                    }
                }

                /// <summary>
                /// This reflection model has a fixed number and does not depend on any table index.
                /// </summary>
                public static HN DB {
                    get {
                        return NI.EB (
                            "Models/Tables/TABLE_REFLECTION_008");
                    }
                }
            } // class RO
        } // class SO

        /// <summary>
        /// Physics materials, each fetched through NI.DB&lt;PhysicMaterial&gt; by fixed path on
        /// every read.
        /// </summary>
        public static class TO
        {
            public static PhysicMaterial AB {
                get {
                    return NI.DB<PhysicMaterial> (
                        "PhysicsMaterials/LittleWall");
                }
            }

            public static PhysicMaterial BB {
                get {
                    return NI.DB<PhysicMaterial> (
                        "PhysicsMaterials/Skittle");
                }
            }

            public static PhysicMaterial CB {
                get {
                    return NI.DB<PhysicMaterial> (
                        "PhysicsMaterials/ThrownBat");
                }
            }
        }

        /// <summary>
        /// Prefab lookups: collider and helper prefabs at the top, arena colliders in UO, main-menu
        /// pieces in WO and match objects in XO. All use fixed paths, and nothing is cached.
        /// </summary>
        public static class YO
        {
            public static HN AB {
                get { return NI.EB ("Prefabs/BatCollider"); }
            }

            public static HN BB {
                get { return NI.EB ("Prefabs/Colliders"); }
            }

            public static HN CB {
                get { return NI.EB ("Prefabs/CollidersSquares"); }
            }

            public static HN DB {
                get { return NI.EB ("Prefabs/Cube"); }
            }

            public static HN EB {
                get { return NI.EB ("Prefabs/Cylinder"); }
            }

            public static HN FB {
                get { return NI.EB ("Prefabs/RobotColliders"); }
            }

            public static HN GB {
                get {
                    return NI.EB ("Prefabs/RobotEnvironmentColliders");
                }
            }

            public static HN HB {
                get { return NI.EB ("Prefabs/TableScorer"); }
            }

            public static HN IB {
                get { return NI.EB ("Prefabs/TournamentCamera"); }
            }

            /// <summary>
            /// One collider prefab per arena, each with its own fixed path under the ArenaColliders
            /// folder.
            /// </summary>
            public static class UO
            {
                public static HN AB {
                    get {
                        return NI.EB (
                            "Prefabs/ArenaColliders/ArtsCentreColliders");
                    }
                }

                public static HN BB {
                    get {
                        return NI.EB (
                            "Prefabs/ArenaColliders/BoysBrigadeColliders");
                    }
                }

                public static HN CB {
                    get {
                        return NI.EB (
                            "Prefabs/ArenaColliders/ChurchHallColliders");
                    }
                }

                public static HN DB {
                    get {
                        return NI.EB (
                            "Prefabs/ArenaColliders/DanceStudioColliders");
                    }
                }

                public static HN EB {
                    get {
                        return NI.EB (
                            "Prefabs/ArenaColliders/DgOneColliders");
                    }
                }

                public static HN FB {
                    get {
                        return NI.EB (
                            "Prefabs/ArenaColliders/DttcColliders");
                    }
                }

                public static HN GB {
                    get {
                        return NI.EB (
                            "Prefabs/ArenaColliders/GarageColliders");
                    }
                }

                public static HN HB {
                    get {
                        return NI.EB (
                            "Prefabs/ArenaColliders/BounceColliders");
                    }
                }
            } // class UO

            public static class WO
            {
                public static HN AB {
                    get {
                        return NI.EB (
                            "Prefabs/MainMenu/BatLockWithShadow");
                    }
                }

                public static HN BB {
                    get { return NI.EB ("Prefabs/MainMenu/Binders"); }
                }

                public static HN CB {
                    get { return NI.EB ("Prefabs/MainMenu/Trophies"); }
                }

                public static class VO
                {
                    public static HN AB {
                        get {
                            return NI.EB (
                                "Prefabs/MainMenu/Options/Audio");
                        }
                    }

                    public static HN BB {
                        get {
                            return NI.EB (
                                "Prefabs/MainMenu/Options/Controls");
                        }
                    }

                    /// <summary>
                    /// CB and DB point into the Models folder rather than Prefabs, even though they
                    /// sit in this prefab group, so moving either asset means editing the Models
                    /// path.
                    /// </summary>
                    public static HN CB {
                        get {
                            return NI.EB (
                                "Models/MainMenu/Options/Credits");
                        }
                    }

                    public static HN DB {
                        get {
                            return NI.EB (
                                "Models/MainMenu/Options/Profile");
                        }
                    }
                } // class VO
            } // class WO

            /// <summary>
            /// Unlike the NI.EB lookups, these fetch a GameObject through NI.DB and wrap it in a
            /// new IN on every read, so each call returns a distinct IN around whatever NI.DB
            /// returned.
            /// </summary>
            public static class XO
            {
                public static HN AB {
                    get {
                        return new IN (
                            NI.DB<GameObject> (
                                "Prefabs/Match/Ball"));
                    }
                }

                public static HN BB {
                    get {
                        return new IN (
                            NI.DB<GameObject> (
                                "Prefabs/Match/BallShadow"));
                    }
                }
            } // class XO
        } // class YO

        /// <summary>
        /// Cubemap lookups. BB formats its name argument into the Garage folder, so the caller's
        /// string becomes part of the path without any check.
        /// </summary>
        public static class ZO
        {
            public static Cubemap AB {
                get {
                    return NI.DB<Cubemap> (
                        "CubeMaps/GlassTable/DGOneBlur0");
                }
            }

            public static Cubemap BB (string name)
            {
                return NI.DB<Cubemap> (
                    JK.BB ("CubeMaps/Garage/{0}", name));
            }

            public static Cubemap CB {
                get {
                    return NI.DB<Cubemap> ("CubeMaps/Bounce/BounceBlur0");
                }
            }
        }

        /// <summary>
        /// Shaders. Some are forwarded from BF.ZE and others are fetched by path through
        /// NI.DB&lt;Shader&gt;. From HB on, the forwarded member's name is not the BP name: HB
        /// reads ZE.FB, IB ZE.GB, JB ZE.HB, KB ZE.IB, LB ZE.JB, MB ZE.KB and PB ZE.MB.
        /// </summary>
        public static class BP
        {
            public static Shader AB {
                get { return BF.ZE.AB; }
            }

            public static Shader BB {
                get { return BF.ZE.BB; }
            }

            public static Shader CB {
                get { return BF.ZE.CB; }
            }

            public static Shader DB {
                get { return BF.ZE.DB; }
            }

            public static Shader EB {
                get { return BF.ZE.EB; }
            }

            /// <summary>
            /// FB, GB, NB and OB are fetched by path on every read, unlike their forwarded
            /// neighbours.
            /// </summary>
            public static Shader FB {
                get {
                    return NI.DB<Shader> (
                        "Shaders/AlphaSelfIllumColourMultiplier");
                }
            }

            public static Shader GB {
                get {
                    return NI.DB<Shader> (
                        "Shaders/AlphaSelfIllumColourMultiplierAlphaCombine");
                }
            }

            public static Shader HB {
                get { return BF.ZE.FB; }
            }

            public static Shader IB {
                get { return BF.ZE.GB; }
            }

            public static Shader JB {
                get { return BF.ZE.HB; }
            }

            public static Shader KB {
                get { return BF.ZE.IB; }
            }

            public static Shader LB {
                get { return BF.ZE.JB; }
            }

            public static Shader MB {
                get { return BF.ZE.KB; }
            }

            public static Shader NB {
                get {
                    return NI.DB<Shader> (
                        "Shaders/SelfIllumColourMultiplier");
                }
            }

            public static Shader OB {
                get { return NI.DB<Shader> ("Shaders/SelfIllumNoCull"); }
            }

            public static Shader PB {
                get { return BF.ZE.MB; }
            }

            /// <summary>
            /// Custom shaders, each fetched by fixed path on every read. KB is the one WQ.NB draws
            /// its colour and alpha sources through.
            /// </summary>
            public static class AP
            {
                public static Shader AB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/AccuracyZones");
                    }
                }

                public static Shader BB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/AlphaRefAdd");
                    }
                }

                public static Shader CB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/AdditiveBlendTextures");
                    }
                }

                public static Shader DB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/AdditiveBlendTexturesWithAlpha");
                    }
                }

                public static Shader EB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/FlashingBoost");
                    }
                }

                public static Shader FB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/HorizontalSplitPanel");
                    }
                }

                [RF]
                public static Shader GB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/HorizontalSplitPanelWithAlpha");
                    }
                }

                public static Shader HB {
                    get {
                        return NI.DB<Shader> ("Shaders/Custom/HumanBat");
                    }
                }

                public static Shader IB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/LinearGradient");
                    }
                }

                public static Shader JB {
                    get {
                        return NI.DB<Shader> ("Shaders/Custom/RefAdd");
                    }
                }

                /// <summary>
                /// WQ.NB binds its textures to the _MainTex and _Alpha properties of this shader,
                /// so renaming either property in the shader breaks that combine.
                /// </summary>
                public static Shader KB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/SeparateAlphaMask");
                    }
                }

                public static Shader LB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/TitleTextDecoration");
                    }
                }

                public static Shader MB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/TitleTextFill");
                    }
                }

                public static Shader NB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/TwoTexVertSplit");
                    }
                }

                public static Shader OB {
                    get {
                        return NI.DB<Shader> (
                            "Shaders/Custom/Vignette");
                    }
                }
            } // class AP
        } // class BP

        /// <summary>
        /// Texture lookups, held in one of four ways: the path-keyed textureCache used by GetKeyed
        /// and MB, per-field wrappers through GetLazy, per-field wrappers handed to BF.AF.AB
        /// through GetShared, and getters that keep nothing and return a raw texture or a new
        /// wrapper on every read. Which way a getter uses decides whether repeated reads share one
        /// object.
        /// </summary>
        public static class WQ
        {
            /// <summary>
            /// Shared by GetKeyed and MB and keyed by resource path, so a path used through both
            /// would share one entry. Wrappers made by GetKeyed carry a callback that removes their
            /// own key from this dictionary.
            /// </summary>
            static readonly Dictionary<string, NN> textureCache =
                new Dictionary<string, NN> ();
            /// <summary>
            /// Resolved once, when WQ's static fields are initialised, and used by MB for the
            /// combine. If this lookup throws, the type initialiser fails and every WQ member
            /// becomes unusable.
            /// </summary>
            static readonly Dalvitro.Unity.Assets.INativeTextureLoader maskCombiner = OD.DB<Dalvitro.Unity.Assets.INativeTextureLoader> ();
            /// <summary>
            /// Resolved once at type initialisation. Only FP.VC reads it, to test whether a flag id
            /// is known.
            /// </summary>
            static readonly FAB flagCatalog = OD.DB<FAB> ();
            /// <summary>
            /// Backing fields for JB, OB and PB. JB goes through GetShared, while OB and PB go
            /// through GetLazy.
            /// </summary>
            static NN connectionStrength, disconnect, keyboard;

            /// <summary>
            /// Shared through BF.AF rather than the keyed cache, so the texture is not tied to a
            /// key in textureCache.
            /// </summary>
            public static NN JB {
                get { return GetShared (ref connectionStrength, () => LoadConnectionStrength ()); }
            }

            /// <summary>
            /// Hands the field by reference to BF.AF.AB together with the loader, so whether and
            /// when the loader runs is decided there rather than in WQ.
            /// </summary>
            static NN GetShared (ref NN cached, Func<Texture> load)
            {
                return BF.AF.AB (ref cached, load);
            }

            /// <summary>
            /// Textures are cached by key and reused only while this flag is set. A stale entry is
            /// removed before the new one is added, so Add never sees a duplicate.
            /// </summary>
            static NN GetKeyed (string key, bool flag, Func<Texture> load)
            {
                NN texture;
                if (textureCache.TryGetValue (key, out texture)) {
                    // The keyed cache keeps an entry while QB is true, the opposite sense of the
                    // PB test that GetLazy and VN use to decide on a rebuild.
                    if (texture.QB)
                        return texture;
                    textureCache.Remove (key);
                }
                // The callback given to the wrapper removes this same key from the shared cache.
                texture = new ON (load.Invoke (), flag, () => textureCache.Remove (key));
                // If load throws, nothing is added. A stale entry that was removed above stays
                // gone, so the next call tries to build it again.
                textureCache.Add (key, texture);
                return texture;
            }

            [NF]
            static NN GetLazy (ref NN cached, Func<Texture> load, string name)
            {
                // One wrapper per field. It is reloaded only when empty or when the flag is set.
                // The name argument is not read here.
                if (cached != null && !((WD<NN>) cached).PB)
                    return cached;
                var texture = load.Invoke ();
                // Wrappers made here get true and no callback, so unlike GetKeyed entries they
                // never remove anything from textureCache.
                return cached = new ON (texture, true, null);
            }

            /// <summary>
            /// Combines a colour file with a mask into one texture and caches it by path. Without a
            /// mask path, the mask is taken from the colour path with the "Mask" variant. Width and
            /// height are scaled before the combine.
            /// </summary>
            public static NN MB (string path, int width, int height, string maskPath = null, string extension = "png")
            {
                NN texture;
                // The key is the colour path alone. Width, height, maskPath and extension are not
                // part of it, so a second call with the same path but different arguments returns
                // the first texture while it stays valid.
                if (textureCache.TryGetValue (path, out texture)) {
                    if (texture.QB)
                        return texture;
                    textureCache.Remove (path);
                }
                // The same scaling is applied twice to each side, as in every NI.GB call in this
                // class.
                var scaledWidth = (int) VG.BB (VG.BB ((float) width));
                var scaledHeight = (int) WG.BB (WG.BB ((float) height));
                var colourFile = NI.KB (path, GN.DB);
                // An empty or missing mask path falls back to the colour file's own mask.
                var maskFile = JK.CB (maskPath) ? NI.KB (path, GN.DB, "Mask") : NI.KB (maskPath, GN.DB);
                // The combine receives the scaled sizes. The resulting wrapper gets true and no
                // callback, so unlike GetKeyed entries it does not remove its own key.
                var combined = maskCombiner.LoadAlphaMasked (scaledWidth, scaledHeight, colourFile, maskFile, extension);
                texture = new ON (combined, true, null);
                textureCache.Add (path, texture);
                return texture;
            }

            /// <summary>
            /// Builds one ARGB texture from a colour image and a separate alpha image by drawing
            /// both through the alpha-mask shader. Both source textures go through the keyed cache,
            /// so repeated calls with the same paths reuse them.
            /// </summary>
            public static Texture2D NB (
                int width, int height, string colourPath, string alphaPath, string extension)
            {
                var target = RenderTexture.GetTemporary (width, height, 24, RenderTextureFormat.ARGB32);
                // Only a png alpha source is read with an alpha channel. Other extensions load as
                // RGB24.
                var alphaFormat =
                    extension == "png" ? TextureFormat.RGBA32 : TextureFormat.RGB24;
                // Both sources are cached under their own paths with flag true, so they stay in
                // textureCache after NB returns. The result, by contrast, is a fresh Texture2D
                // that is not cached here and belongs to the caller.
                var alpha = GetKeyed (alphaPath, true, () =>
                    NI.JB (alphaPath, width, height, alphaFormat,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, extension));
                // The colour source is always read as a jpg with no alpha, whatever extension is
                // passed.
                var colour = GetKeyed (colourPath, true, () =>
                    NI.JB (colourPath, width, height, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg"));
                // A new Material is made on every call. _MainTex and _Alpha must match the
                // property names in BP.AP.KB, or the shader samples nothing useful for that slot.
                var material = new Material (BP.AP.KB);
                material.SetTexture ("_MainTex", colour.GC);
                material.SetTexture ("_Alpha", alpha.GC);
                // Created at the same width and height as the temporary target, with no mipmaps,
                // so the ReadPixels rectangle covers the whole render.
                var result = new Texture2D (width, height, TextureFormat.ARGB32, false);
                // Blit leaves the target as the active render texture, which is what ReadPixels
                // reads from. Keep these two calls together and in this order.
                Graphics.Blit (colour.GC, target, material);
                result.ReadPixels (new Rect (0f, 0f, width, height), 0, 0);
                // Apply uploads the pixels just read. Without it the texture keeps its blank
                // initial contents on the GPU.
                result.Apply ();
                // The active render texture is cleared before ReleaseTemporary, so the pooled
                // texture is not still the render target when it goes back to the pool.
                target.DiscardContents ();
                RenderTexture.active = null;
                RenderTexture.ReleaseTemporary (target);
                return result;
            }

            /// <summary>
            /// OB and PB keep their textures in the disconnect and keyboard fields. Their loaders
            /// run only when GetLazy rebuilds the field.
            /// </summary>
            public static NN OB {
                get {
                    return GetLazy (ref disconnect, () =>
                        LoadDisconnect (), "Disconnect");
                }
            }

            public static NN PB {
                get {
                    return GetLazy (ref keyboard, () =>
                        LoadKeyboard (), "Keyboard");
                }
            }

            /// <summary>
            /// Returns a raw Texture and keeps nothing, so every read calls NI.JB again at
            /// 2048×2048. Callers that need it more than once should keep the reference.
            /// </summary>
            public static Texture QB {
                get {
                    return NI.JB (
                                    "Textures/MainMenu/3DTEXT_mainMenuOptions",
                                    2048, 2048, TextureFormat.RGB24,
                                    TextureWrapMode.Clamp,
                                    FilterMode.Bilinear, "png");
                }
            }

            /// <summary>
            /// Passes no mask path, so MB takes the mask from the colour path's Mask variant. The
            /// result is cached under the atlas path.
            /// </summary>
            public static NN RB {
                get { return MB ("Textures/Atlases/RandomBoostGiveaway", 216, 476); }
            }

            /// <summary>
            /// SB and TB forward SG members unchanged, with no wrapper and no caching here.
            /// </summary>
            public static Texture SB {
                get { return SG.BB; }
            }

            public static Texture TB {
                get { return SG.CB; }
            }

            public static Texture UB {
                get {
                    return NI.DB<Texture> ("Textures/Vignette");
                }
            }

            public static Texture VB {
                get {
                    return NI.DB<Texture> ("Textures/VignetteMask");
                }
            }

            /// <summary>
            /// Fed to GetShared by JB, with no size arguments, unlike the two loaders below that
            /// size their textures for NI.GB.
            /// </summary>
            static Texture LoadConnectionStrength ()
            {
                return NI.FB<Texture> ("Textures/ConnectionStrength");
            }

            /// <summary>
            /// LoadDisconnect and LoadKeyboard run only when GetLazy rebuilds their field, so their
            /// sizes are computed at that point rather than on every read.
            /// </summary>
            static Texture LoadDisconnect ()
            {
                return NI.GB ("Textures/Disconnect",
                    (float) VG.BB (VG.BB (65f)),
                    (float) WG.BB (WG.BB (68f)));
            }

            static Texture LoadKeyboard ()
            {
                return NI.GB ("Textures/Keyboard",
                    (float) VG.BB (VG.BB (256f)),
                    (float) WG.BB (WG.BB (256f)));
            }

            /// <summary>
            /// Mini-game textures, each wrapped in a new ON around a fresh NI.JB call on every
            /// read. Two reads therefore yield two wrappers, and nothing is cached.
            /// </summary>
            public static class CP
            {
                public static NN AB {
                    get {
                        return new ON (NI.JB (
                                "Textures/MiniGames/GlassTable/GlassTableDigits",
                                256, 128, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "png"), true, null);
                    }
                }

                public static NN BB {
                    get {
                        return new ON (NI.JB (
                                "Textures/MiniGames/GlassTable/GlassTableFrame",
                                512, 512, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "png"), true, null);
                    }
                }

                public static NN CB {
                    get {
                        return new ON (NI.JB (
                                "Textures/MiniGames/GlassTable/GlassTableFrozen",
                                512, 512, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "png"), true, null);
                    }
                }

                public static NN DB {
                    get {
                        return new ON (NI.JB (
                                "Textures/MiniGames/GlassTable/GlassTableBoard",
                                512, 512, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "png"), true, null);
                    }
                }

                public static NN EB {
                    get {
                        return new ON (NI.JB (
                                "Textures/MiniGames/GlassTable/GlassTablePercentage",
                                512, 32, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "png"), true, null);
                    }
                }

                /// <summary>
                /// The only CP texture that passes an extra true after the extension; the other
                /// five stop at png.
                /// </summary>
                public static NN FB {
                    get {
                        return new ON (NI.JB (
                                "Textures/MiniGames/GlassTable/GlassTableTargets",
                                512, 512, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "png",
                                true), true, null);
                    }
                }
            } // class CP

            /// <summary>
            /// Atlas textures for menus and screens. Most use GetLazy with sizes passed through
            /// VG.BB and WG.BB. FD, VD and WD use GetShared; AD, GD and QD go through MB; BD, HD
            /// and SD return a raw texture with no caching; VC keeps flags by id.
            /// </summary>
            public static class FP
            {
                private static NN batSelector, batSkinSelector, boostRefill, careerProgress, eventDetails,
                         gameCircle, glassTable, leagueTable, pauseBackground, pauseEventDetails, pauseForeground,
                         achievements, joypad, leaderboards, playGamesMenu, quickGameSetup, results, status,
                         timesUp, tournamentEdging, trophies, trophiesWon, vsConfiguration;
                /// <summary>
                /// Holds flag wrappers keyed by id after the fallback to 0, so every unknown id
                /// shares the entry for id 0. The field is not readonly, which is why VC checks it
                /// for null.
                /// </summary>
                private static Dictionary<int, NN> flags = new Dictionary<int, NN> ();

                /// <summary>
                /// Unknown flag ids fall back to id 0. The id is padded to three digits, so 7 loads
                /// "Textures/Atlases/Flags/007" at 128×128 before scaling.
                /// </summary>
                public static NN VC (int id)
                {
                    // flagCatalog.CB decides which ids are known. An id it rejects is replaced by
                    // 0 before the lookup, so both the cache key and the file use 0.
                    if (!flagCatalog.CB (id))
                        id = 0;
                    // Rebuilds the dictionary if it was cleared to null, so the lookup below never
                    // throws.
                    if (flags == null)
                        flags = new Dictionary<int, NN> ();
                    // cached starts as null for an id not yet seen, which makes GetLazy build the
                    // texture. Otherwise the stored wrapper is passed in and may come back
                    // replaced.
                    NN cached = null;
                    if (flags.ContainsKey (id))
                        cached = flags[id];
                    var cache = flags;
                    var key = id;
                    // The lambda captures id after the fallback, and id is not changed again, so
                    // the loader formats the same id that is used as the key.
                    var load = new Func<Texture> (() =>
                        NI.GB ("Textures/Atlases/Flags/" + JK.BB ("{0:000}", id),
                            (float) VG.BB (VG.BB (128f)), (float) WG.BB (WG.BB (128f))));
                    var name = "Flag" + JK.BB ("{0:000}", id);

                    // GetLazy may replace the wrapper, so the result is stored back under the id
                    // every time.
                    return cache[key] = GetLazy (ref cached, load, name);
                }

                public static NN WC {
                    get {
                        return GetLazy (ref batSelector, () =>
                            NI.GB ("Textures/Atlases/BatSelectorAtlas",
                                (float) VG.BB (VG.BB (512f)),
                                (float) WG.BB (WG.BB (128f))), "BatSelectorAtlas");
                    }
                }

                public static NN XC {
                    get {
                        return GetLazy (ref batSkinSelector, () =>
                            NI.GB ("Textures/Atlases/BatSkinSelector",
                                (float) VG.BB (VG.BB (512f)),
                                (float) WG.BB (WG.BB (636f))), "BatSkinSelector");
                    }
                }

                /// <summary>
                /// The only GetLazy atlas here that passes RGBA32 and Repeat wrapping; the other
                /// atlases pass only sizes.
                /// </summary>
                public static NN YC {
                    get {
                        return GetLazy (ref boostRefill,
                            () =>
                            NI.GB (
                                "Textures/Atlases/BoostRefillAtlas",
                                (float) VG.BB (VG.BB (512f)),
                                (float) WG.BB (WG.BB (512f)), TextureFormat.RGBA32,
                                TextureWrapMode.Repeat), "BoostRefillAtlas");
                    }
                }

                public static NN ZC {
                    get {
                        return GetLazy (ref careerProgress,
                            () => NI.GB ("Textures/Atlases/CareerProgressAtlas",
                                (float) VG.BB (VG.BB (256f)), (float) WG.BB (WG.BB (128f))), "CareerProgressAtlas");
                    }
                }

                /// <summary>
                /// Combined with its Mask variant through MB at 412×562 before scaling, and cached
                /// under the credits atlas path.
                /// </summary>
                public static NN AD {
                    get { return MB ("Textures/Atlases/Options/CreditsAtlas", 412, 562); }
                }

                /// <summary>
                /// Returns the raw Texture2D with no wrapper and no caching, so each read calls
                /// NI.GB again.
                /// </summary>
                public static Texture2D BD {
                    get {
                        return NI.GB ("Textures/Atlases/DialogAtlas",
                            (float) VG.BB (VG.BB (337f)),
                            (float) WG.BB (WG.BB (244f)));
                    }
                }

                public static NN CD {
                    get {
                        return GetLazy (ref eventDetails, () =>
                            NI.GB ("Textures/Atlases/EventDetailsAtlas",
                                (float) VG.BB (VG.BB (1024f)),
                                (float) WG.BB (WG.BB (512f))), "EventDetailsAtlas");
                    }
                }

                public static NN DD {
                    get {
                        return GetLazy (ref gameCircle, () =>
                            NI.GB ("Textures/Atlases/GameCircleAtlas",
                                (float) VG.BB (VG.BB (128f)),
                                (float) WG.BB (WG.BB (128f))), "GameCircleAtlas");
                    }
                }

                public static NN ED {
                    get {
                        return GetLazy (ref glassTable, () =>
                            NI.GB ("Textures/Atlases/GlassTable",
                                (float) VG.BB (VG.BB (128f)),
                                (float) WG.BB (WG.BB (128f))), "GlassTable");
                    }
                }

                /// <summary>
                /// Held through GetShared and fetched by NI.FB&lt;Texture&gt; without sizes, unlike
                /// the GetLazy atlases around it.
                /// </summary>
                public static NN FD {
                    get {
                        return GetShared (ref leagueTable, () =>
                            NI.FB<Texture> (
                                "Textures/Atlases/LeagueTableAtlas"));
                    }
                }

                /// <summary>
                /// Combined through MB at 709×395 before scaling, with the mask taken from the Mask
                /// variant of its path.
                /// </summary>
                public static NN GD {
                    get { return MB ("Textures/Atlases/Lessons", 709, 395); }
                }

                public static Texture2D HD {
                    get {
                        return NI.GB ("Textures/Atlases/Misc",
                            (float) VG.BB (VG.BB (512f)),
                            (float) WG.BB (WG.BB (128f)));
                    }
                }

                /// <summary>
                /// The only atlas here that asks for RGB24, Point filtering and jpg. RGB24 carries
                /// no alpha, and Point filtering samples without interpolation.
                /// </summary>
                public static NN ID {
                    get {
                        return GetLazy (ref pauseBackground, () =>
                            NI.GB (
                                "Textures/Atlases/PauseScreenBackgroundAtlas",
                                (float) VG.BB (VG.BB (1024f)),
                                (float) WG.BB (WG.BB (512f)), TextureFormat.RGB24,
                                TextureWrapMode.Clamp, FilterMode.Point,
                                "jpg"), "PauseScreenBackgroundAtlas");
                    }
                }

                public static NN JD {
                    get {
                        return GetLazy (ref pauseEventDetails, () =>
                            NI.GB ("Textures/Atlases/PauseScreenEventDetails",
                                (float) VG.BB (VG.BB (256f)),
                                (float) WG.BB (WG.BB (128f))),
                        "PauseScreenEventDetails");
                    }
                }

                public static NN KD {
                    get {
                        return GetLazy (ref pauseForeground, () =>
                            NI.GB (
                                "Textures/Atlases/PauseScreenForegroundAtlas",
                                (float) VG.BB (VG.BB (512f)),
                                (float) WG.BB (WG.BB (512f))), "PauseScreenForegroundAtlas");
                    }
                }

                /// <summary>
                /// LD, MD and ND share the same 96×104 size before scaling, but each has its own
                /// field and is rebuilt independently.
                /// </summary>
                public static NN LD {
                    get {
                        return GetLazy (ref achievements, () =>
                            NI.GB ("Textures/Atlases/PlayGamesAchievements",
                                (float) VG.BB (VG.BB (96f)),
                                (float) WG.BB (WG.BB (104f))), "PlayGamesAchievements");
                    }
                }

                public static NN MD {
                    get {
                        return GetLazy (ref joypad, () =>
                            NI.GB ("Textures/Atlases/PlayGamesJoypad",
                                (float) VG.BB (VG.BB (96f)),
                                (float) WG.BB (WG.BB (104f))), "PlayGamesJoypad");
                    }
                }

                public static NN ND {
                    get {
                        return GetLazy (ref leaderboards, () =>
                            NI.GB ("Textures/Atlases/PlayGamesLeaderboards",
                                (float) VG.BB (VG.BB (96f)),
                                (float) WG.BB (WG.BB (104f))), "PlayGamesLeaderboards");
                    }
                }

                public static NN OD {
                    get {
                        return GetLazy (ref playGamesMenu, () =>
                            NI.GB ("Textures/Atlases/PlayGamesMenuAtlas",
                                (float) VG.BB (VG.BB (256f)),
                                (float) WG.BB (WG.BB (256f))), "PlayGamesMenuAtlas");
                    }
                }

                public static NN PD {
                    get {
                        return GetLazy (ref quickGameSetup, () =>
                            NI.GB ("Textures/Atlases/QuickGame1PSetupAtlas",
                                (float) VG.BB (VG.BB (512f)),
                                (float) WG.BB (WG.BB (256f))), "QuickGame1PSetupAtlas");
                    }
                }

                /// <summary>
                /// Combined through MB at 216×386, the same width as WQ.RB, each under its own path
                /// key.
                /// </summary>
                public static NN QD {
                    get { return MB ("Textures/Atlases/RateUsAtlas", 216, 386); }
                }

                public static NN RD {
                    get {
                        return GetLazy (ref results, () =>
                            NI.GB ("Textures/Atlases/ResultsAtlas",
                                (float) VG.BB (VG.BB (512f)),
                                (float) WG.BB (WG.BB (256f))), "ResultsAtlas");
                    }
                }

                /// <summary>
                /// Returns a raw Texture with no caching, so each read repeats the NI.GB call.
                /// </summary>
                public static Texture SD {
                    get {
                        return NI.GB ("Textures/Atlases/ScorerAtlas",
                            (float) VG.BB (VG.BB (512f)),
                            (float) WG.BB (WG.BB (512f)));
                    }
                }

                public static NN TD {
                    get {
                        return GetLazy (ref status,
                            () => NI.GB ("Textures/Atlases/StatusAtlas",
                                (float) VG.BB (VG.BB (512f)),
                                (float) WG.BB (WG.BB (512f))), "StatusAtlas");
                    }
                }

                public static NN UD {
                    get {
                        return GetLazy (ref timesUp, () =>
                            NI.GB ("Textures/Atlases/TimesUpAtlas",
                                (float) VG.BB (VG.BB (512f)),
                                (float) WG.BB (WG.BB (256f))), "TimesUpAtlas");
                    }
                }

                public static NN VD {
                    get {
                        return GetShared (ref tournamentEdging, () =>
                            NI.FB<Texture> (
                                "Textures/Atlases/TournamentWindowEdging"));
                    }
                }

                public static NN WD {
                    get {
                        return GetShared (ref trophies, () =>
                            NI.FB<Texture> (
                                "Textures/Atlases/TrophiesAtlas"));
                    }
                }

                public static NN XD {
                    get {
                        return GetLazy (ref trophiesWon, () =>
                            NI.GB ("Textures/Atlases/TrophiesWonDialogAtlas",
                                (float) VG.BB (VG.BB (256f)),
                                (float) WG.BB (WG.BB (256f))), "TrophiesWonDialogAtlas");
                    }
                }

                public static NN YD {
                    get {
                        return GetLazy (ref vsConfiguration, () =>
                            NI.GB ("Textures/Atlases/VsConfiguration",
                                (float) VG.BB (VG.BB (512f)),
                                (float) WG.BB (WG.BB (512f))), "VsConfiguration");
                    }
                }

                /// <summary>
                /// Panel colour atlases fetched by NI.FB&lt;Texture2D&gt; on every read, with no
                /// sizes and no caching here.
                /// </summary>
                public static class DP
                {
                    public static Texture2D AB {
                        get {
                            return NI.FB<Texture2D> (
                                "Textures/Atlases/Panels/BlackAtlas");
                        }
                    }

                    public static Texture2D BB {
                        get {
                            return NI.FB<Texture2D> (
                                "Textures/Atlases/Panels/ClearAtlas");
                        }
                    }

                    public static Texture2D CB {
                        get {
                            return NI.FB<Texture2D> (
                                "Textures/Atlases/Panels/GreyAtlas");
                        }
                    }

                    public static Texture2D DB {
                        get {
                            return NI.FB<Texture2D> (
                                "Textures/Atlases/Panels/RedAtlas");
                        }
                    }
                } // class DP
            } // class FP

            /// <summary>
            /// Ball textures CB to GB are fetched fresh on each read at 256×256 before scaling.
            /// Only HB is held, through GetShared.
            /// </summary>
            public static class GP
            {
                static NN bounceMark;

                public static Texture CB {
                    get {
                        return NI.GB (
                            "Textures/Balls/BallBlue", (float) VG.BB (VG.BB (256f)),
                            (float) WG.BB (WG.BB (256f)));
                    }
                }

                public static Texture DB {
                    get {
                        return NI.GB (
                            "Textures/Balls/BallOrange",
                            (float) VG.BB (VG.BB (256f)),
                            (float) WG.BB (WG.BB (256f)));
                    }
                }

                public static Texture EB {
                    get {
                        return NI.GB (
                            "Textures/Balls/BallRed", (float) VG.BB (VG.BB (256f)),
                            (float) WG.BB (WG.BB (256f)));
                    }
                }

                public static Texture FB {
                    get {
                        return NI.GB (
                            "Textures/Balls/BallWhite",
                            (float) VG.BB (VG.BB (256f)),
                            (float) WG.BB (WG.BB (256f)));
                    }
                }

                public static Texture GB {
                    get {
                        return NI.GB (
                            "Textures/Balls/BallYellow",
                            (float) VG.BB (VG.BB (256f)),
                            (float) WG.BB (WG.BB (256f)));
                    }
                }

                public static NN HB {
                    get {
                        return GetShared (ref bounceMark, () =>
                            NI.FB<Texture> (
                                "Textures/BounceMark"));
                    }
                }
            } // class GP

            /// <summary>
            /// Bat modifier textures grouped by effect in HP and IP. Every getter builds a new ON
            /// around a fresh NI.JB call at a fixed size on each read.
            /// </summary>
            public static class JP
            {
                public static class HP
                {
                    public static NN AB {
                        get {
                            return new ON (NI.JB ("Textures/BatModifiers/Handles/Freeze",
                                    512,
                                    256, TextureFormat.RGB24,
                                    TextureWrapMode.Clamp,
                                    FilterMode.Bilinear,
                                    "jpg"), true, null);
                        }
                    }

                    public static NN BB {
                        get {
                            return new ON (NI.JB ("Textures/BatModifiers/Skins/Freeze",
                                    256,
                                    256, TextureFormat.RGB24,
                                    TextureWrapMode.Clamp,
                                    FilterMode.Bilinear,
                                    "jpg"), true, null);
                        }
                    }
                } // class HP

                public static class IP
                {
                    public static NN AB {
                        get {
                            return new ON (NI.JB ("Textures/BatModifiers/Handles/UV",
                                    512,
                                    256, TextureFormat.RGB24,
                                    TextureWrapMode.Clamp,
                                    FilterMode.Bilinear,
                                    "jpg"), true, null);
                        }
                    }

                    public static NN BB {
                        get {
                            return new ON (NI.JB ("Textures/BatModifiers/Rubbers/UV",
                                    512,
                                    256, TextureFormat.RGB24,
                                    TextureWrapMode.Clamp,
                                    FilterMode.Bilinear,
                                    "jpg"), true, null);
                        }
                    }
                } // class IP
            } // class JP

            /// <summary>
            /// Per-bat textures held in the keyed cache under their full path, so each bat part is
            /// built once while its entry stays valid.
            /// </summary>
            public static class NP
            {
                /// <summary>
                /// Bat index 0 maps to "bat01_handle". The formatted path is both the cache key and
                /// the file loaded.
                /// </summary>
                public static NN AB (int batIndex)
                {
                    // The path is formatted twice, once as the key and once inside the loader. The
                    // two must stay identical, or the key would not name the file it holds.
                    return GetKeyed (JK.BB ("Textures/Bats/Handles/bat{0:00}_handle",
                            batIndex + 1),
                        true, () =>
                        NI.JB (JK.BB (
                                "Textures/Bats/Handles/bat{0:00}_handle", batIndex + 1),
                            512,
                            256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear,
                            "jpg"));
                }

                /// <summary>
                /// Same numbering as the handles. Example: index 2 maps to "bat03_rubber".
                /// </summary>
                public static NN BB (int batIndex)
                {
                    // There is no range check, so any index produces a path. The key and the
                    // loaded file are formatted from the same pattern, as in AB.
                    return GetKeyed (JK.BB ("Textures/Bats/Rubbers/bat{0:00}_rubber",
                            batIndex + 1),
                        true, () =>
                        NI.JB (JK.BB (
                                "Textures/Bats/Rubbers/bat{0:00}_rubber", batIndex + 1),
                            512,
                            256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear,
                            "jpg"));
                }

                /// <summary>
                /// Indices outside 1–31 keep "skin_original". The full path is the cache key, so
                /// each skin is loaded once while its entry stays valid.
                /// </summary>
                public static NN CB (int skinIndex)
                {
                    // The variable starts as the fallback, so indices with no case, including 0
                    // and negatives, need no default branch.
                    var skin = "skin_original";
                    switch (skinIndex) {
                    case 1:
                        skin = "skin_suckerPunch";
                        break;
                    case 2:
                        skin = "skin_starsAndStripes";
                        break;
                    case 3:
                        skin = "skin_comicExplosion";
                        break;
                    case 4:
                        skin = "skin_pug";
                        break;
                    case 5:
                        skin = "skin_mandolin";
                        break;
                    case 6:
                        skin = "skin_football";
                        break;
                    case 7:
                        skin = "skin_ninja";
                        break;
                    case 8:
                        skin = "skin_joypad";
                        break;
                    case 9:
                        skin = "skin_wiffWaff";
                        break;
                    case 10:
                        skin = "skin_hypnotic";
                        break;
                    case 11:
                        skin = "skin_china";
                        break;
                    case 12:
                        skin = "skin_headphones";
                        break;
                    case 13:
                        skin = "skin_unionJack";
                        break;
                    case 14:
                        skin = "skin_pirate";
                        break;
                    case 15:
                        skin = "skin_stars";
                        break;
                    case 16:
                        skin = "skin_france";
                        break;
                    case 17:
                        skin = "skin_spider";
                        break;
                    case 18:
                        skin = "skin_rainbow";
                        break;
                    case 19:
                        skin = "skin_germanEagle";
                        break;
                    case 20:
                        skin = "skin_mexicanWrestler";
                        break;
                    case 21:
                        skin = "skin_grumpyCat";
                        break;
                    case 22:
                        skin = "skin_archeryTarget";
                        break;
                    case 23:
                        skin = "skin_spaceship";
                        break;
                    case 24:
                        skin = "skin_lollipop";
                        break;
                    case 25:
                        skin = "skin_shark";
                        break;
                    case 26:
                        skin = "skin_torch";
                        break;
                    case 27:
                        skin = "skin_australia";
                        break;
                    case 28:
                        skin = "skin_canada";
                        break;
                    case 29:
                        skin = "skin_knight";
                        break;
                    case 30:
                        skin = "skin_iceCream";
                        break;
                    case 31:
                        skin = "skin_santa";
                        break;
                    }
                    // Because the key is the path, every index outside 1–31 shares the single
                    // entry for the original skin.
                    var path = "Textures/Bats/Skins/" + skin;
                    return GetKeyed (path, true, () =>
                        NI.JB (path, 256, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear,
                            "jpg"));
                }
            } // class NP

            /// <summary>
            /// CB is held through GetShared, while DB returns a raw Texture2D from NI.JB on every
            /// read.
            /// </summary>
            public static class OP
            {
                static NN lockTexture;

                public static NN CB {
                    get {
                        return GetShared (ref lockTexture, () =>
                            NI.DB<Texture> (
                                "Textures/MainMenu/BatSelector/Lock"));
                    }
                }

                public static Texture2D DB {
                    get {
                        return NI.JB (
                            "Textures/MainMenu/BatSelector/CarouselShadow",
                            512, 512, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }
                }
            } // class OP

            /// <summary>
            /// Career-mode textures. Trophy fills and most scene pieces use GetLazy, trophy shadows
            /// and a few badges use GetShared, and the Shadow, Squares and occlusion textures are
            /// returned raw on every read. ME builds an uncached wrapper per call, and the private
            /// loaders at the bottom set each field's path, size and format.
            /// </summary>
            public static class QP
            {
                /// <summary>
                /// Each field backs one getter. A trophy and its shadow have separate fields behind
                /// different caching helpers, so they are rebuilt independently.
                /// </summary>
                private static NN accuracyZone, binderClub, binderInternational, binderNational,
                         groupsClub, groupsInternational, groupsNational,
                         knockoutClub, knockoutClubShadow, knockoutInternational, knockoutInternationalShadow,
                         knockoutNational, knockoutNationalShadow,
                         leagueClub, leagueClubShadow, leagueInternational, leagueInternationalShadow,
                         leagueNational, leagueNationalShadow,
                         specialClubChamps, specialClubChampsShadow, specialNatAssess, specialNatAssessShadow,
                         specialWorldChamps, specialWorldChampsShadow,
                         halfTable, littleDude, littleHouse, littleHouseGlassAndShadow, littleHouseRearView,
                         littleHouseWall, skittle, stickersBase, stickersClub, stickersInternational,
                         stickersNational, tournamentGroupBased, tournamentKnockout, trophiesShadow,
                         gameCircle, playGames, trophiesText, trophyA, trophyB, trophyC, workbench;

                public static NN ME (string level, string fallback)
                {
                    // The level string picks the file suffix, with the fallback when it does not
                    // resolve. A new wrapper is made on every call and is not cached.
                    var suffix = GN.JB<string> (level, level, fallback);
                    var texture = NI.DB<Texture> ("Textures/CareerMode/Reputation/Reputation_" + suffix);
                    // The false flag matches the VN font textures, not the true that GetLazy and
                    // GetKeyed pass.
                    return new ON (texture, false, null);
                }

                /// <summary>
                /// Shared through GetShared, and its loader calls NI.DB without any size.
                /// </summary>
                public static NN OE {
                    get {
                        return GetShared (ref accuracyZone, () => LoadAccuracyZone ());
                    }
                }

                /// <summary>
                /// The three binders load through NI.HB rather than NI.JB, all at 512 RGB24 jpg,
                /// each in its own field.
                /// </summary>
                public static NN PE {
                    get {
                        return GetLazy (ref binderClub,
                            () => LoadBinderClub (),
                            "BinderClub");
                    }
                }

                public static NN QE {
                    get {
                        return GetLazy (ref binderInternational,
                            () => LoadBinderInternational (),
                            "BinderInternational");
                    }
                }

                public static NN RE {
                    get {
                        return GetLazy (ref binderNational, () =>
                            LoadBinderNational (), "BinderNational");
                    }
                }

                /// <summary>
                /// The group fills TE to VE have no shadow field. From WE on, each fill has a
                /// GetLazy field and a matching shadow getter through GetShared, so the two halves
                /// follow different rebuild rules.
                /// </summary>
                public static NN TE {
                    get {
                        return GetLazy (ref groupsClub, () =>
                            LoadGroupsClub (), "CareerTrophyGroupsClub");
                    }
                }

                public static NN UE {
                    get {
                        return GetLazy (ref groupsInternational, () => LoadGroupsInternational (), "CareerTrophyGroupsInternational");
                    }
                }

                public static NN VE {
                    get {
                        return GetLazy (ref groupsNational, () => LoadGroupsNational (),
                            "CareerTrophyGroupsNational");
                    }
                }

                public static NN WE {
                    get {
                        return GetLazy (ref knockoutClub, () => LoadKnockoutClub (),
                            "CareerTrophyKnockoutClub");
                    }
                }

                public static NN XE {
                    get {
                        return GetShared (ref knockoutClubShadow, () => LoadKnockoutClubShadow ());
                    }
                }

                public static NN YE {
                    get {
                        return GetLazy (ref knockoutInternational, () => LoadKnockoutInternational (),
                            "CareerTrophyKnockoutInternational");
                    }
                }

                public static NN ZE {
                    get {
                        return GetShared (ref knockoutInternationalShadow, () => LoadKnockoutInternationalShadow ());
                    }
                }

                /// <summary>
                /// The national knockout fill is the only trophy fill whose loader asks for RGBA32
                /// png; every other fill uses RGB24 jpg.
                /// </summary>
                public static NN AF {
                    get {
                        return GetLazy (ref knockoutNational, () => LoadKnockoutNational (),
                            "CareerTrophyKnockoutNational");
                    }
                }

                public static NN BF {
                    get {
                        return GetShared (ref knockoutNationalShadow, () => LoadKnockoutNationalShadow ());
                    }
                }

                public static NN CF {
                    get {
                        return GetLazy (ref leagueClub, () => LoadLeagueClub (),
                            "CareerTrophyLeagueClub");
                    }
                }

                public static NN DF {
                    get {
                        return GetShared (ref leagueClubShadow, () => LoadLeagueClubShadow ());
                    }
                }

                public static NN EF {
                    get {
                        return GetLazy (ref leagueInternational, () => LoadLeagueInternational (),
                            "CareerTrophyLeagueInternational");
                    }
                }

                public static NN FF {
                    get {
                        return GetShared (ref leagueInternationalShadow, () => LoadLeagueInternationalShadow ());
                    }
                }

                public static NN GF {
                    get {
                        return GetLazy (ref leagueNational, () => LoadLeagueNational (),
                            "CareerTrophyLeagueNational");
                    }
                }

                public static NN HF {
                    get {
                        return GetShared (ref leagueNationalShadow, () => LoadLeagueNationalShadow ());
                    }
                }

                public static NN IF {
                    get {
                        return GetLazy (ref specialClubChamps, () => LoadSpecialClubChamps (),
                            "CareerTrophySpecialClubChamps");
                    }
                }

                public static NN JF {
                    get {
                        return GetShared (ref specialClubChampsShadow, () => LoadSpecialClubChampsShadow ());
                    }
                }

                public static NN KF {
                    get {
                        return GetLazy (ref specialNatAssess, () => LoadSpecialNatAssess (),
                            "CareerTrophySpecialNatAssess");
                    }
                }

                public static NN LF {
                    get {
                        return GetShared (ref specialNatAssessShadow, () => LoadSpecialNatAssessShadow ());
                    }
                }

                public static NN MF {
                    get {
                        return GetLazy (ref specialWorldChamps, () => LoadSpecialWorldChamps (),
                            "CareerTrophySpecialWorldChamps");
                    }
                }

                public static NN NF {
                    get {
                        return GetShared (ref specialWorldChampsShadow, () => LoadSpecialWorldChampsShadow ());
                    }
                }

                public static NN OF {
                    get {
                        return GetLazy (ref halfTable, () => LoadHalfTable (), "HalfTable");
                    }
                }

                /// <summary>
                /// Held through GetShared, unlike the other little-house pieces that use GetLazy.
                /// </summary>
                public static NN PF {
                    get {
                        return GetShared (ref littleDude, () => LoadLittleDude ());
                    }
                }

                public static NN QF {
                    get {
                        return GetLazy (ref littleHouse, () => LoadLittleHouse (), "LittleHouse");
                    }
                }

                public static NN RF {
                    get {
                        return GetLazy (ref littleHouseGlassAndShadow, () => LoadLittleHouseGlassAndShadow (),
                            "LittleHouseGlassAndShadow");
                    }
                }

                public static NN SF {
                    get {
                        return GetLazy (ref littleHouseRearView, () => LoadLittleHouseRearView (),
                            "LittleHouseRearView");
                    }
                }

                public static NN TF {
                    get {
                        return GetLazy (ref littleHouseWall, () =>
                            LoadLittleHouseWall (), "LittleHouseWall");
                    }
                }

                /// <summary>
                /// UF to YF return a raw Texture from NI.DB on every read. They are separate from
                /// the cached trophy shadow fields.
                /// </summary>
                public static Texture UF {
                    get {
                        return NI.DB<Texture> (
                            "Textures/CareerMode/ShadowClub");
                    }
                }

                public static Texture VF {
                    get {
                        return NI.DB<Texture> (
                            "Textures/CareerMode/ShadowInternational");
                    }
                }

                public static Texture WF {
                    get {
                        return NI.DB<Texture> (
                            "Textures/CareerMode/ShadowNational");
                    }
                }

                public static Texture XF {
                    get {
                        return NI.DB<Texture> (
                            "Textures/CareerMode/ShadowUpperInternational");
                    }
                }

                public static Texture YF {
                    get {
                        return NI.DB<Texture> (
                            "Textures/CareerMode/ShadowUpperNational");
                    }
                }

                public static NN ZF {
                    get {
                        return GetShared (ref skittle, () => LoadSkittle ());
                    }
                }

                /// <summary>
                /// Squares is fetched at 1024 RGB24 png on every read. BG and CG are likewise
                /// returned raw with no caching.
                /// </summary>
                public static Texture AG {
                    get {
                        return NI.JB (
                            "Textures/CareerMode/Squares",
                            1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp,
                            FilterMode.Bilinear, "png");
                    }
                }

                public static Texture BG {
                    get {
                        return NI.DB<Texture> (
                            "Textures/CareerMode/SquaresNet");
                    }
                }

                public static Texture CG {
                    get {
                        return NI.JB (
                            "Textures/Tables/TX_TAB_OCC_squares_001",
                            256, 256, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp,
                            FilterMode.Bilinear, "png");
                    }
                }

                /// <summary>
                /// The sticker sheets DG to GG each keep their own field. Their loaders pass scaled
                /// 512 sizes and RGBA32 to NI.GB.
                /// </summary>
                public static NN DG {
                    get {
                        return GetLazy (ref stickersBase, () => LoadStickersBase (),
                            "StickersBase");
                    }
                }

                public static NN EG {
                    get {
                        return GetLazy (ref stickersClub, () => LoadStickersClub (),
                            "StickersClub");
                    }
                }

                public static NN FG {
                    get {
                        return GetLazy (ref stickersInternational, () => LoadStickersInternational (),
                            "StickersInternational");
                    }
                }

                public static NN GG {
                    get {
                        return GetLazy (ref stickersNational, () => LoadStickersNational (),
                            "StickersNational");
                    }
                }

                public static NN HG {
                    get {
                        return GetLazy (ref tournamentGroupBased, () => LoadTournamentGroupBased (),
                            "TournamentGroupBased");
                    }
                }

                public static NN IG {
                    get {
                        return GetLazy (ref tournamentKnockout, () => LoadTournamentKnockout (),
                            "TournamentKnockout");
                    }
                }

                /// <summary>
                /// JG, KG and LG are held through GetShared and fetched by NI.DB without sizes.
                /// </summary>
                public static NN JG {
                    get {
                        return GetShared (ref trophiesShadow, () => LoadTrophiesShadow ());
                    }
                }

                public static NN KG {
                    get {
                        return GetShared (ref gameCircle, () => LoadGameCircle ());
                    }
                }

                public static NN LG {
                    get {
                        return GetShared (ref playGames, () => LoadPlayGames ());
                    }
                }

                /// <summary>
                /// MG to PG keep the trophy text and trophies A to C in GetLazy fields. The text
                /// asks for RGBA32 png, and the three trophies ask for RGB24 jpg.
                /// </summary>
                public static NN MG {
                    get {
                        return GetLazy (ref trophiesText, () => LoadTrophiesText (),
                            "TrophiesText");
                    }
                }

                public static NN NG {
                    get {
                        return GetLazy (ref trophyA, () => LoadTrophyA (),
                            "TrophyA");
                    }
                }

                public static NN OG {
                    get {
                        return GetLazy (ref trophyB, () => LoadTrophyB (),
                            "TrophyB");
                    }
                }

                public static NN PG {
                    get {
                        return GetLazy (ref trophyC, () => LoadTrophyC (),
                            "TrophyC");
                    }
                }

                public static NN QG {
                    get {
                        return GetLazy (ref workbench, () => LoadWorkbench (),
                            "Workbench");
                    }
                }

                /// <summary>
                /// The loaders below run only when their getter's field is rebuilt. Each one fixes
                /// the path, size and format for that field.
                /// </summary>
                static Texture LoadAccuracyZone ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/AccuracyZone");
                }

                /// <summary>
                /// The binder loaders and LoadWorkbench go through NI.HB with the same argument
                /// shape the trophy loaders give NI.JB.
                /// </summary>
                static Texture LoadBinderClub ()
                {
                    return NI.HB (
                        "Textures/CareerMode/BinderClub", 512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadBinderInternational ()
                {
                    return NI.HB (
                        "Textures/CareerMode/BinderInternational", 512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadBinderNational ()
                {
                    return NI.HB (
                        "Textures/CareerMode/BinderNational", 512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadGroupsClub ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophyGroupsClub",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadGroupsInternational ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophyGroupsInternational",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadGroupsNational ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophyGroupsNational",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadKnockoutClub ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophyKnockoutClub",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadKnockoutClubShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/CareerTrophyKnockoutClubShadow");
                }

                static Texture LoadKnockoutInternational ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophyKnockoutInternational",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadKnockoutInternationalShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/CareerTrophyKnockoutInternationalShadow");
                }

                static Texture LoadKnockoutNational ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophyKnockoutNational",
                        512, 512, TextureFormat.RGBA32,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }

                static Texture LoadKnockoutNationalShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/CareerTrophyKnockoutNationalShadow");
                }

                static Texture LoadLeagueClub ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophyLeagueClub",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadLeagueClubShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/CareerTrophyLeagueClubShadow");
                }

                static Texture LoadLeagueInternational ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophyLeagueInternational",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadLeagueInternationalShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/CareerTrophyLeagueInternationalShadow");
                }

                static Texture LoadLeagueNational ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophyLeagueNational",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadLeagueNationalShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/CareerTrophyLeagueNationalShadow");
                }

                static Texture LoadSpecialClubChamps ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophySpecialClubChamps",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadSpecialClubChampsShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/CareerTrophySpecialClubChampsShadow");
                }

                static Texture LoadSpecialNatAssess ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophySpecialNatAssess",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadSpecialNatAssessShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/CareerTrophySpecialNatAssessShadow");
                }

                static Texture LoadSpecialWorldChamps ()
                {
                    return NI.JB (
                        "Textures/CareerMode/Trophies/CareerTrophySpecialWorldChamps",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadSpecialWorldChampsShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/CareerTrophySpecialWorldChampsShadow");
                }

                static Texture LoadHalfTable ()
                {
                    return NI.JB (
                        "Textures/CareerMode/HalfTable",
                        512, 512, TextureFormat.RGBA32,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }

                static Texture LoadLittleDude ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/LittleDude");
                }

                static Texture LoadLittleHouse ()
                {
                    return NI.JB (
                        "Textures/CareerMode/LittleHouse",
                        1024, 1024, TextureFormat.RGB24,
                        TextureWrapMode.Clamp,
                        FilterMode.Bilinear, "png");
                }

                static Texture LoadLittleHouseGlassAndShadow ()
                {
                    return NI.JB (
                        "Textures/CareerMode/LittleHouseGlassAndShadow",
                        512, 1024, TextureFormat.RGBA32,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }

                /// <summary>
                /// The only little-house loader that uses NI.GB with sizes passed through VG.BB and
                /// WG.BB, and no extension argument.
                /// </summary>
                static Texture LoadLittleHouseRearView ()
                {
                    return NI.GB (
                        "Textures/CareerMode/LittleHouseRearView",
                        (float) VG.BB (VG.BB (128f)),
                        (float) WG.BB (WG.BB (256f)), TextureFormat.RGBA32,
                        TextureWrapMode.Clamp,
                        FilterMode.Bilinear);
                }

                static Texture LoadLittleHouseWall ()
                {
                    return NI.JB (
                        "Textures/CareerMode/LittleHouseWall",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadSkittle ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/Skittle");
                }

                static Texture LoadStickersBase ()
                {
                    return NI.GB (
                        "Textures/CareerMode/StickersBase",
                        (float) VG.BB (VG.BB (512f)),
                        (float) WG.BB (WG.BB (512f)), TextureFormat.RGBA32,
                        TextureWrapMode.Clamp,
                        FilterMode.Bilinear);
                }

                static Texture LoadStickersClub ()
                {
                    return NI.GB (
                        "Textures/CareerMode/StickersClub",
                        (float) VG.BB (VG.BB (512f)),
                        (float) WG.BB (WG.BB (512f)), TextureFormat.RGBA32,
                        TextureWrapMode.Clamp,
                        FilterMode.Bilinear);
                }

                static Texture LoadStickersInternational ()
                {
                    return NI.GB (
                        "Textures/CareerMode/StickersInternational",
                        (float) VG.BB (VG.BB (512f)),
                        (float) WG.BB (WG.BB (512f)), TextureFormat.RGBA32,
                        TextureWrapMode.Clamp,
                        FilterMode.Bilinear);
                }

                static Texture LoadStickersNational ()
                {
                    return NI.GB (
                        "Textures/CareerMode/StickersNational",
                        (float) VG.BB (VG.BB (512f)),
                        (float) WG.BB (WG.BB (512f)), TextureFormat.RGBA32,
                        TextureWrapMode.Clamp,
                        FilterMode.Bilinear);
                }

                static Texture LoadTournamentGroupBased ()
                {
                    return NI.GB (
                        "Textures/CareerMode/TournamentGroupBased",
                        (float) VG.BB (VG.BB (512f)),
                        (float) WG.BB (WG.BB (512f)), TextureFormat.RGBA32,
                        TextureWrapMode.Clamp,
                        FilterMode.Bilinear);
                }

                static Texture LoadTournamentKnockout ()
                {
                    return NI.GB (
                        "Textures/CareerMode/TournamentKnockout",
                        (float) VG.BB (VG.BB (512f)),
                        (float) WG.BB (WG.BB (512f)), TextureFormat.RGBA32,
                        TextureWrapMode.Clamp,
                        FilterMode.Bilinear);
                }

                static Texture LoadTrophiesShadow ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/TrophiesShadow");
                }

                static Texture LoadGameCircle ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/GameCircle");
                }

                static Texture LoadPlayGames ()
                {
                    return NI.DB<Texture> (
                        "Textures/CareerMode/PlayGames");
                }

                static Texture LoadTrophiesText ()
                {
                    return NI.JB (
                        "Textures/CareerMode/TrophiesText",
                        512, 512, TextureFormat.RGBA32,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                }

                static Texture LoadTrophyA ()
                {
                    return NI.JB ("Textures/CareerMode/TrophyA", 512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadTrophyB ()
                {
                    return NI.JB ("Textures/CareerMode/TrophyB", 512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                static Texture LoadTrophyC ()
                {
                    return NI.JB ("Textures/CareerMode/TrophyC", 512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                /// <summary>
                /// Reads from the Environments folder although its field belongs to QP.
                /// </summary>
                static Texture LoadWorkbench ()
                {
                    return NI.HB (
                        "Textures/Environments/Workbench",
                        512, 512, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }
            } // class QP

            /// <summary>
            /// Environment textures: Barriers at the top, then one nested class per arena. Every
            /// getter is a GetLazy field backed by a private loader, so each arena's textures are
            /// built on first read and kept until their flag calls for a rebuild. Fields with the
            /// same name in different nested classes are separate statics.
            /// </summary>
            public static class AQ
            {
                static NN barriers;

                public static NN CB {
                    get {
                        return GetLazy (ref barriers, () => LoadBarriers (),
                            "Barriers");
                    }
                }

                static Texture LoadBarriers ()
                {
                    return NI.HB (
                        "Textures/Environments/Barriers", 256, 256, TextureFormat.RGB24,
                        TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                }

                /// <summary>
                /// Two surfaces, floor and walls, both 512 RGB24 jpg through NI.HB.
                /// </summary>
                public static class RP
                {
                    static NN floor, walls;

                    public static NN EB {
                        get {
                            return GetLazy (ref floor,
                                () => LoadFloor (),
                                "Floor");
                        }
                    }

                    public static NN FB {
                        get {
                            return GetLazy (ref walls, () => LoadWalls (),
                                "Walls");
                        }
                    }

                    static Texture LoadFloor ()
                    {
                        return NI.HB (
                            "Textures/Environments/ArtsCentre/TX_ENV_RGB_artscentre_floor",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadWalls ()
                    {
                        return NI.HB (
                            "Textures/Environments/ArtsCentre/TX_ENV_RGB_artscentre_walls",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }
                } // class RP

                /// <summary>
                /// Seven surfaces. The floor is 512×256 RGBA32 png, so it keeps alpha. FloorFar and
                /// Glass go through NI.JB rather than NI.HB, and Glass is only 32×32.
                /// </summary>
                public static class SP
                {
                    static NN ceiling, central, east, floor, floorFar, west, glass;

                    public static NN OB {
                        get {
                            return GetLazy (ref ceiling, () => LoadCeiling (),
                                "Ceiling");
                        }
                    }

                    public static NN PB {
                        get {
                            return GetLazy (ref central, () => LoadCentral (),
                                "Central");
                        }
                    }

                    public static NN QB {
                        get {
                            return GetLazy (ref east, () => LoadEast (),
                                "East");
                        }
                    }

                    public static NN RB {
                        get {
                            return GetLazy (ref floor, () => LoadFloor (),
                                "Floor");
                        }
                    }

                    public static NN SB {
                        get {
                            return GetLazy (ref floorFar, () => LoadFloorFar (),
                                "FloorFar");
                        }
                    }

                    public static NN TB {
                        get {
                            return GetLazy (ref west, () => LoadWest (),
                                "West");
                        }
                    }

                    public static NN UB {
                        get {
                            return GetLazy (ref glass, () => LoadGlass (),
                                "Glass");
                        }
                    }

                    static Texture LoadCeiling ()
                    {
                        return NI.HB (
                            "Textures/Environments/Bounce/TX_ENV_RGB_Ceiling",
                            256, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadCentral ()
                    {
                        return NI.HB (
                            "Textures/Environments/Bounce/TX_ENV_RGB_Central",
                            1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadEast ()
                    {
                        return NI.HB (
                            "Textures/Environments/Bounce/TX_ENV_RGB_East",
                            256, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadFloor ()
                    {
                        return NI.HB (
                            "Textures/Environments/Bounce/TX_ENV_RGB_Floor",
                            512, 256, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }

                    static Texture LoadFloorFar ()
                    {
                        return NI.JB (
                            "Textures/Environments/Bounce/TX_ENV_RGB_FloorFar",
                            256, 128, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadWest ()
                    {
                        return NI.HB (
                            "Textures/Environments/Bounce/TX_ENV_RGB_West",
                            256, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadGlass ()
                    {
                        return NI.JB (
                            "Textures/Environments/Bounce/TX_ENV_RGB_Glass",
                            32, 32,
                            TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }
                } // class SP

                /// <summary>
                /// Same layout and sizes as RP: floor and walls at 512 RGB24 jpg through NI.HB.
                /// </summary>
                public static class TP
                {
                    static NN floor, walls;

                    public static NN EB {
                        get {
                            return GetLazy (ref floor, () => LoadFloor (),
                                "Floor");
                        }
                    }

                    public static NN FB {
                        get {
                            return GetLazy (ref walls, () => LoadWalls (),
                                "Walls");
                        }
                    }

                    static Texture LoadFloor ()
                    {
                        return NI.HB (
                            "Textures/Environments/BoysBrigade/TX_ENV_RGB_boysbrigade_floor",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadWalls ()
                    {
                        return NI.HB (
                            "Textures/Environments/BoysBrigade/TX_ENV_RGB_boysbrigade_walls",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }
                } // class TP

                /// <summary>
                /// The floor is 512, but the walls are 1024.
                /// </summary>
                public static class UP
                {
                    static NN floor, walls;

                    public static NN EB {
                        get {
                            return GetLazy (ref floor, () => LoadFloor (),
                                "Floor");
                        }
                    }

                    public static NN FB {
                        get {
                            return GetLazy (ref walls, () => LoadWalls (),
                                "Walls");
                        }
                    }

                    static Texture LoadFloor ()
                    {
                        return NI.HB (
                            "Textures/Environments/ChurchHall/TX_ENV_RGB_churchhall_floor",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadWalls ()
                    {
                        return NI.HB (
                            "Textures/Environments/ChurchHall/TX_ENV_RGB_churchhall_walls",
                            1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }
                } // class UP

                /// <summary>
                /// The floor goes through NI.IB with only sizes and extension, while exterior and
                /// walls use NI.HB. The exterior is 512×256.
                /// </summary>
                public static class VP
                {
                    static NN exterior, floor, walls;

                    public static NN GB {
                        get {
                            return GetLazy (ref exterior, () => LoadExterior (),
                                "Exterior");
                        }
                    }

                    public static NN HB {
                        get {
                            return GetLazy (ref floor, () => LoadFloor (),
                                "Floor");
                        }
                    }

                    public static NN IB {
                        get {
                            return GetLazy (ref walls, () => LoadWalls (),
                                "Walls");
                        }
                    }

                    static Texture LoadExterior ()
                    {
                        return NI.HB (
                            "Textures/Environments/DanceStudio/TX_ENV_RGB_danceStudio_exterior",
                            512, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadFloor ()
                    {
                        return NI.IB (
                            "Textures/Environments/DanceStudio/TX_ENV_RGB_danceStudio_floor",
                            512, 512, "jpg");
                    }

                    static Texture LoadWalls ()
                    {
                        return NI.HB (
                            "Textures/Environments/DanceStudio/TX_ENV_RGB_danceStudio_walls",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }
                } // class VP

                /// <summary>
                /// The roof goes through NI.JB as 1024 RGBA32 png, so it keeps alpha; floor and
                /// walls are RGB24 jpg through NI.HB.
                /// </summary>
                public static class WP
                {
                    static NN floor, roof, walls;

                    public static NN GB {
                        get {
                            return GetLazy (ref floor, () => LoadFloor (),
                                "Floor");
                        }
                    }

                    public static NN HB {
                        get {
                            return GetLazy (ref roof, () => LoadRoof (),
                                "Roof");
                        }
                    }

                    public static NN IB {
                        get {
                            return GetLazy (ref walls, () => LoadWalls (),
                                "Walls");
                        }
                    }

                    static Texture LoadFloor ()
                    {
                        return NI.HB (
                            "Textures/Environments/DgOne/TX_ENV_RGB_dgOne_floor",
                            1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadRoof ()
                    {
                        return NI.JB (
                            "Textures/Environments/DgOne/TX_ENV_RGB_dgOne_roof",
                            1024, 1024, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }

                    static Texture LoadWalls ()
                    {
                        return NI.HB (
                            "Textures/Environments/DgOne/TX_ENV_RGB_dgOne_walls",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }
                } // class WP

                /// <summary>
                /// The floor is 1024 and the walls 512, both RGB24 jpg through NI.HB.
                /// </summary>
                public static class XP
                {
                    static NN floor, walls;

                    public static NN EB {
                        get {
                            return GetLazy (ref floor, () => LoadFloor (),
                                "Floor");
                        }
                    }

                    public static NN FB {
                        get {
                            return GetLazy (ref walls, () => LoadWalls (),
                                "Walls");
                        }
                    }

                    static Texture LoadFloor ()
                    {
                        return NI.HB (
                            "Textures/Environments/DTTC/TX_ENV_RGB_dttc_floor",
                            1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadWalls ()
                    {
                        return NI.HB (
                            "Textures/Environments/DTTC/TX_ENV_RGB_dttc_walls",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }
                } // class XP

                /// <summary>
                /// The roof asks for RGBA32 png through NI.HB, the only alpha surface in this
                /// arena; the walls are 1024.
                /// </summary>
                public static class YP
                {
                    static NN floor, roof, walls;

                    public static NN GB {
                        get {
                            return GetLazy (ref floor, () => LoadFloor (),
                                "Floor");
                        }
                    }

                    public static NN HB {
                        get {
                            return GetLazy (ref roof, () => LoadRoof (),
                                "Roof");
                        }
                    }

                    public static NN IB {
                        get {
                            return GetLazy (ref walls, () => LoadWalls (),
                                "Walls");
                        }
                    }

                    static Texture LoadFloor ()
                    {
                        return NI.HB (
                            "Textures/Environments/Garage/TX_ENV_RGB_garage_floor",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadRoof ()
                    {
                        return NI.HB (
                            "Textures/Environments/Garage/TX_ENV_RGB_garage_roof",
                            512, 512, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }

                    static Texture LoadWalls ()
                    {
                        return NI.HB (
                            "Textures/Environments/Garage/TX_ENV_RGB_garage_walls",
                            1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }
                } // class YP

                /// <summary>
                /// Seven surfaces, like SP, but with CeilingFade instead of Glass. Every loader
                /// uses NI.HB with RGB24 jpg, so this floor carries no alpha, unlike SP's.
                /// </summary>
                public static class ZP
                {
                    static NN ceiling, ceilingFade, central, east, floor, floorFar, west;

                    public static NN OB {
                        get {
                            return GetLazy (ref ceiling, () => LoadCeiling (),
                                "Ceiling");
                        }
                    }

                    public static NN PB {
                        get {
                            return GetLazy (ref ceilingFade, () => LoadCeilingFade (),
                                "CeilingFade");
                        }
                    }

                    public static NN QB {
                        get {
                            return GetLazy (ref central, () => LoadCentral (),
                                "Central");
                        }
                    }

                    public static NN RB {
                        get {
                            return GetLazy (ref east, () => LoadEast (),
                                "East");
                        }
                    }

                    public static NN SB {
                        get {
                            return GetLazy (ref floor, () => LoadFloor (),
                                "Floor");
                        }
                    }

                    public static NN TB {
                        get {
                            return GetLazy (ref floorFar, () => LoadFloorFar (),
                                "FloorFar");
                        }
                    }

                    public static NN UB {
                        get {
                            return GetLazy (ref west, () => LoadWest (),
                                "West");
                        }
                    }

                    static Texture LoadCeiling ()
                    {
                        return NI.HB (
                            "Textures/Environments/NightClub/TX_ENV_RGB_Ceiling",
                            256, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadCeilingFade ()
                    {
                        return NI.HB (
                            "Textures/Environments/NightClub/TX_ENV_RGB_CeilingFade",
                            128, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadCentral ()
                    {
                        return NI.HB (
                            "Textures/Environments/NightClub/TX_ENV_RGB_Central",
                            1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadEast ()
                    {
                        return NI.HB (
                            "Textures/Environments/NightClub/TX_ENV_RGB_East",
                            256, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadFloor ()
                    {
                        return NI.HB (
                            "Textures/Environments/NightClub/TX_ENV_RGB_Floor",
                            512, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadFloorFar ()
                    {
                        return NI.HB (
                            "Textures/Environments/NightClub/TX_ENV_RGB_FloorFar",
                            256, 128, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadWest ()
                    {
                        return NI.HB (
                            "Textures/Environments/NightClub/TX_ENV_RGB_West",
                            256, 256, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }
                } // class ZP
            } // class AQ

            /// <summary>
            /// Player card textures. Every getter goes through Load and so through the keyed cache
            /// under its path. The card-dependent methods choose a path from LAB and return the
            /// cached entry for that path.
            /// </summary>
            public static class CQ
            {
                /// <summary>
                /// Same fallback as SO.QO.BB: any LAB value not listed gets the club backdrop. All
                /// five backdrops are 1024×1024 with Load's default format and extension.
                /// </summary>
                public static NN AB (LAB card)
                {
                    switch (card) {
                    case LAB.GoldCard:
                        return Load ("Textures/Kuto/Backdrop/backdropGold",
                            1024, 1024);
                    case LAB.NationalCard:
                        return Load (
                            "Textures/Kuto/Backdrop/backdropNational",
                            1024, 1024);
                    case LAB.InternationalCard:
                        return Load ("Textures/Kuto/Backdrop/backdropInternational",
                            1024, 1024);
                    case LAB.WorldChampCard:
                        return Load ("Textures/Kuto/Backdrop/backdropWorld",
                            1024, 1024);
                    default:
                        return Load (
                            "Textures/Kuto/Backdrop/backdropClub", 1024,
                            1024);
                    }
                }

                public static NN BB {
                    // The ball is the one Kuto texture read as a jpg; the rest default to png.
                    get { return Load ("Textures/Kuto/ball", 128, 128, TextureFormat.RGB24, "jpg"); }
                }

                public static NN CB {
                    get {
                        return Load ("Textures/Kuto/kutoBody", 1024, 1024);
                    }
                }

                public static NN DB {
                    get {
                        return Load ("Textures/Kuto/crown", 256, 256);
                    }
                }

                public static NN EB {
                    get {
                        return Load (
                            "Textures/Kuto/kutoEyesTeeth", 256, 256);
                    }
                }

                public static NN FB {
                    get { return Load ("Textures/Kuto/flagstick", 128, 128); }
                }

                public static NN GB {
                    get { return Load ("Textures/Kuto/tooth", 64, 64); }
                }

                /// <summary>
                /// Every card except National gets the international lanyard, which is 32×64 rather
                /// than 32×32.
                /// </summary>
                public static NN HB (LAB card)
                {
                    return card != LAB.NationalCard
                        ? Load ("Textures/Kuto/lanyardInternational", 32, 64)
                        : Load ("Textures/Kuto/lanyardNational", 32, 32);
                }

                /// <summary>
                /// Only the International card gets the 512 medal; all other cards get the national
                /// one.
                /// </summary>
                public static NN IB (LAB card)
                {
                    return card != LAB.InternationalCard
                        ? Load ("Textures/Kuto/medalNational", 256, 256)
                        : Load ("Textures/Kuto/medalInternational", 512, 512);
                }

                public static NN JB {
                    get {
                        return Load (
                            "Textures/Kuto/kutoShadow", 256, 256,
                            TextureFormat.RGBA32);
                    }
                }

                public static NN KB {
                    get {
                        return Load ("Textures/Kuto/trophy", 512, 512);
                    }
                }

                /// <summary>
                /// Defaults are RGB24 and png. Passing RGBA32 keeps alpha, as the shadow texture
                /// does.
                /// </summary>
                static NN Load (
                    string path, int width, int height,
                    TextureFormat format = TextureFormat.RGB24, string extension = "png")
                {
                    // The path is both the key and the file. Width, height, format and extension
                    // only take effect when a path is first cached; a later call with other values
                    // gets the cached texture while it stays valid.
                    return GetKeyed (path, true, () =>
                        NI.JB (path, width, height, format, TextureWrapMode.Clamp,
                            FilterMode.Bilinear, extension));
                }
            } // class CQ

            /// <summary>
            /// Main-menu textures for the arcade screen (DQ) and the options screen (EQ).
            /// </summary>
            public static class FQ
            {
                public static class DQ
                {
                    /// <summary>
                    /// Each field backs one getter. All use GetLazy except standShadows, which goes
                    /// through GetShared.
                    /// </summary>
                    private static NN learnBooks, locks, robotAdvanced, robotAdvancedNetting, stands,
                             standShadows, tutorial;

                    public static NN OB {
                        get {
                            return GetLazy (ref learnBooks, () => LoadLearnBooks (),
                                "LearnBooks");
                        }
                    }

                    public static NN PB {
                        get {
                            return GetLazy (ref locks, () => LoadLocks (),
                                "Locks");
                        }
                    }

                    public static NN QB {
                        get {
                            return GetLazy (ref robotAdvanced, () => LoadRobotAdvanced (),
                                "RobotAdvanced");
                        }
                    }

                    public static NN RB {
                        get {
                            return GetLazy (ref robotAdvancedNetting, () => LoadRobotAdvancedNetting (),
                                "RobotAdvancedNetting");
                        }
                    }

                    public static NN SB {
                        get {
                            return GetLazy (ref stands, () => LoadStands (),
                                "Stands");
                        }
                    }

                    public static NN TB {
                        get {
                            return GetShared (ref standShadows, () => LoadStandShadows ());
                        }
                    }

                    public static NN UB {
                        get {
                            return GetLazy (ref tutorial, () => LoadTutorial (),
                                "Tutorial");
                        }
                    }

                    static Texture LoadLearnBooks ()
                    {
                        return NI.JB (
                            "Textures/School/LearnBooks",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }

                    /// <summary>
                    /// The only DQ loader that passes false and 1 after the extension.
                    /// </summary>
                    static Texture LoadLocks ()
                    {
                        return NI.JB (
                            "Textures/Arcade/Locks",
                            512, 256, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp,
                            FilterMode.Bilinear, "png", false, 1);
                    }

                    static Texture LoadRobotAdvanced ()
                    {
                        return NI.JB (
                            "Textures/School/RobotAdvanced",
                            1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }

                    static Texture LoadRobotAdvancedNetting ()
                    {
                        return NI.JB (
                            "Textures/School/RobotAdvancedNetting",
                            1024, 1024, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }

                    /// <summary>
                    /// Goes through NI.HB, unlike the other DQ loaders, which use NI.JB.
                    /// </summary>
                    static Texture LoadStands ()
                    {
                        return NI.HB (
                            "Textures/Arcade/Stands",
                            1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }

                    /// <summary>
                    /// Read from the MainMenu folder by NI.DB without sizes, and held through
                    /// GetShared.
                    /// </summary>
                    static Texture LoadStandShadows ()
                    {
                        return NI.DB<Texture> (
                            "Textures/MainMenu/Arcade/StandShadows");
                    }

                    static Texture LoadTutorial ()
                    {
                        return NI.JB (
                            "Textures/Arcade/Tutorial",
                            1024, 512, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }
                } // class DQ

                /// <summary>
                /// Options screen textures. Lazy fields hold the speaker, credits, card stands and
                /// restore button; the shadow, controls and highlight are returned raw on every
                /// read; SB is combined through MB with its own alpha path.
                /// </summary>
                public static class EQ
                {
                    static NN audioSpeaker, playerCardStand, playerCardStandShadow, credits, restorePurchases;

                    public static NN KB {
                        get {
                            return GetLazy (ref audioSpeaker, () => LoadAudioSpeaker (),
                                "AudioSpeaker");
                        }
                    }

                    public static Texture LB {
                        get {
                            return NI.JB (
                                "Textures/Options/AudioSpeakerShadow",
                                256, 256,
                                TextureFormat.RGBA32,
                                TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                        }
                    }

                    public static Texture MB {
                        get {
                            return NI.JB (
                                "Textures/Options/ControlsJoystick",
                                512, 512, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                        }
                    }

                    public static Texture NB {
                        get {
                            return NI.JB (
                                "Textures/Options/ControlsProfileAudio",
                                512, 512, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                        }
                    }

                    public static Texture OB {
                        get {
                            return NI.DB<Texture> (
                                "Textures/MainMenu/Options/Highlight");
                        }
                    }

                    public static NN PB {
                        get {
                            return GetLazy (ref credits, () => LoadCredits (),
                                "Credits");
                        }
                    }

                    public static NN QB {
                        get {
                            return GetLazy (ref playerCardStand, () => LoadPlayerCardStand (),
                                "PlayerCardStand");
                        }
                    }

                    public static NN RB {
                        get {
                            return GetLazy (ref playerCardStandShadow, () => LoadPlayerCardStandShadow (),
                                "PlayerCardStandShadow");
                        }
                    }

                    /// <summary>
                    /// Passes its own alpha path and jpg, so MB skips the Mask-variant fallback.
                    /// The cache key is still just the colour path.
                    /// </summary>
                    public static NN SB {
                        get {
                            return WQ.MB ("Textures/PlayerCards/PlayerCardBack",
                                    333, 512,
                                    "Textures/PlayerCards/PlayerCardBackAlpha",
                                    "jpg");
                        }
                    }

                    public static NN TB {
                        get {
                            return GetLazy (ref restorePurchases, () =>
                                LoadRestorePurchases (), "RestorePurchases");
                        }
                    }

                    static Texture LoadAudioSpeaker ()
                    {
                        return NI.HB (
                            "Textures/Options/AudioSpeaker", 128, 128, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadCredits ()
                    {
                        return NI.JB (
                            "Textures/Options/Credits",
                            512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "jpg");
                    }

                    static Texture LoadPlayerCardStand ()
                    {
                        return NI.JB (
                            "Textures/Options/PlayerCardStand",
                            512, 512, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }

                    static Texture LoadPlayerCardStandShadow ()
                    {
                        return NI.JB (
                            "Textures/Options/PlayerCardStandShadow",
                            256, 256, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear, "png");
                    }

                    /// <summary>
                    /// The only EQ loader using NI.GB, with sizes passed through VG.BB and WG.BB.
                    /// </summary>
                    static Texture LoadRestorePurchases ()
                    {
                        return NI.GB (
                            "Textures/Options/RestorePurchases",
                            (float) VG.BB (VG.BB (189f)),
                            (float) WG.BB (WG.BB (166f)));
                    }
                } // class EQ
            } // class FQ

            /// <summary>
            /// Event and result textures: final stickers in GQ, event descriptions in LQ, options
            /// backgrounds in MQ and result faces in NQ.
            /// </summary>
            public static class OQ
            {
                public static class GQ
                {
                    private static NN club, international, national;

                    public static NN GB {
                        get {
                            return GetLazy (ref club, () => LoadClub (),
                                "FinalStickerClub");
                        }
                    }

                    public static NN HB {
                        get {
                            return GetLazy (ref international, () => LoadInternational (),
                                "FinalStickerInternational");
                        }
                    }

                    public static NN IB {
                        get {
                            return GetLazy (ref national, () => LoadNational (),
                                "FinalStickerNational");
                        }
                    }

                    /// <summary>
                    /// Each final sticker has its own size before scaling (360×172, 302×180 and
                    /// 328×256) and goes through NI.GB.
                    /// </summary>
                    static Texture LoadClub ()
                    {
                        return NI.GB (
                            "Textures/CareerMode/FinalStickerClub",
                            (float) VG.BB (VG.BB (360f)),
                            (float) WG.BB (WG.BB (172f)));
                    }

                    static Texture LoadInternational ()
                    {
                        return NI.GB (
                            "Textures/CareerMode/FinalStickerInternational",
                        (float) VG.BB (VG.BB (302f)), (float) WG.BB (WG.BB (180f)));
                    }

                    static Texture LoadNational ()
                    {
                        return NI.GB (
                            "Textures/CareerMode/FinalStickerNational",
                        (float) VG.BB (VG.BB (328f)), (float) WG.BB (WG.BB (256f)));
                    }
                } // class GQ

                public static class LQ
                {
                    /// <summary>
                    /// One field per description. Four of them take a suffix from their caller, so
                    /// what a field holds depends on the call that first filled it.
                    /// </summary>
                    static NN accuracyZones, halfTable, littleHouse, mostReturns, skittles, squares;

                    /// <summary>
                    /// MB and NB take no suffix, so their fields always hold the same file.
                    /// </summary>
                    public static NN MB {
                        get {
                            return GetLazy (ref accuracyZones, () =>
                                LoadAccuracyZones (), "AccuracyZones");
                        }
                    }

                    /// <summary>
                    /// The suffix is used only when the field is first filled. While the cached
                    /// texture stays valid, later calls return it whatever suffix they pass. The
                    /// same holds for JB, KB and LB below.
                    /// </summary>
                    public static NN IB (string suffix)
                    {
                        // Example: IB("A") followed by IB("B") returns the texture built from the
                        // LittleHouse path plus "A" both times, until its flag calls for a
                        // rebuild. At that point the suffix of the call doing the rebuild is used.
                        return GetLazy (ref littleHouse,
                            () =>
                            NI.GB (
                                "Textures/EventDescriptions/LittleHouse" +
                                suffix, (float) VG.BB (VG.BB (256f)),
                                (float) WG.BB (WG.BB (256f))), "LittleHouse");
                    }

                    public static NN JB (string suffix)
                    {
                        return GetLazy (ref mostReturns,
                            () =>
                            NI.GB (
                                "Textures/EventDescriptions/MostReturns" +
                                suffix, (float) VG.BB (VG.BB (256f)),
                                (float) WG.BB (WG.BB (256f))), "MostReturns");
                    }

                    public static NN KB (string suffix)
                    {
                        return GetLazy (ref skittles,
                            () =>
                            NI.GB (
                                "Textures/EventDescriptions/Skittles" + suffix,
                                (float) VG.BB (VG.BB (256f)),
                                (float) WG.BB (WG.BB (256f))), "Skittles");
                    }

                    public static NN LB (string suffix)
                    {
                        return GetLazy (ref squares,
                            () =>
                            NI.GB (
                                "Textures/EventDescriptions/Squares" + suffix,
                                (float) VG.BB (VG.BB (256f)),
                                (float) WG.BB (WG.BB (256f))), "Squares");
                    }

                    public static NN NB {
                        get {
                            return GetLazy (ref halfTable, () =>
                                LoadHalfTable (), "HalfTable");
                        }
                    }

                    static Texture LoadAccuracyZones ()
                    {
                        return NI.GB (
                            "Textures/EventDescriptions/AccuracyZones",
                            (float) VG.BB (VG.BB (256f)),
                            (float) WG.BB (WG.BB (256f)));
                    }

                    static Texture LoadHalfTable ()
                    {
                        return NI.GB (
                            "Textures/EventDescriptions/HalfTable",
                            (float) VG.BB (VG.BB (256f)),
                            (float) WG.BB (WG.BB (256f)));
                    }
                } // class LQ

                /// <summary>
                /// Options backgrounds combined through MB with their Mask variants and cached
                /// under their paths.
                /// </summary>
                public static class MQ
                {
                    public static NN AB {
                        get {
                            return MB ("Textures/Atlases/Options/AudioBG",
                                    574, 446);
                        }
                    }

                    public static NN BB {
                        get {
                            return MB ("Textures/Atlases/Options/ControlsBG",
                                    319, 446);
                        }
                    }
                } // class MQ

                /// <summary>
                /// Result faces combined through MB. AB is 133×186 before scaling, while the other
                /// three are 133×187.
                /// </summary>
                public static class NQ
                {
                    public static NN AB {
                        get {
                            return MB ("Textures/Results/WiffWaffHappy", 133,
                                    186);
                        }
                    }

                    public static NN BB {
                        get {
                            return MB (
                                "Textures/Results/WiffWaffIndifferent",
                                133, 187);
                        }
                    }

                    public static NN CB {
                        get {
                            return MB ("Textures/Results/WiffWaffSad", 133,
                                    187);
                        }
                    }

                    public static NN DB {
                        get {
                            return MB (
                                "Textures/Results/WiffWaffThirsty",
                                133, 187);
                        }
                    }
                } // class NQ
            } // class OQ

            /// <summary>
            /// Scorer textures, each a new ON around a fresh NI.JB call on every read, with no
            /// caching. CB and DB pass an extra false after the extension.
            /// </summary>
            public static class QQ
            {
                public static NN AB {
                    get {
                        var path = "Textures/Scorers/TX_SCO_RGB_standard_set";
                        return new ON (NI.JB (
                                path, 1024, 1024, TextureFormat.RGB24,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "png"), true, null);
                    }
                }

                public static NN BB {
                    get {
                        var path = "Textures/Scorers/TX_TAB_OCC_scorerMachine_001";
                        return new ON (NI.JB (
                                path, 256, 256, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "png"), true, null);
                    }
                }

                public static NN CB {
                    get {
                        var path = "Textures/Scorers/TX_TAB_RGB_scorer_001";
                        return new ON (NI.JB (
                                path, 1024, 1024, TextureFormat.RGB24,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "jpg", false), true, null);
                    }
                }

                public static NN DB {
                    get {
                        var path = "Textures/Scorers/TX_TAB_OCC_scorer_001";
                        return new ON (NI.JB (
                                path, 512, 512, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp,
                                FilterMode.Bilinear, "png", false), true, null);
                    }
                }

                /// <summary>
                /// UV variants of the scorer textures, both 1024 RGB24 jpg with the extra false,
                /// and built fresh on every read.
                /// </summary>
                public static class PQ
                {
                    public static NN AB {
                        get {
                            var path =
                                "Textures/Scorers/TX_SCO_RGB_standard_set_UV";
                            return new ON (NI.JB (
                                    path, 1024, 1024, TextureFormat.RGB24,
                                    TextureWrapMode.Clamp,
                                    FilterMode.Bilinear, "jpg",
                                    false), true, null);
                        }
                    }

                    public static NN BB {
                        get {
                            var path =
                                "Textures/Scorers/TX_TAB_RGB_scorer_001_UV";
                            return new ON (NI.JB (path,
                                    1024, 1024, TextureFormat.RGB24,
                                    TextureWrapMode.Clamp,
                                    FilterMode.Bilinear, "jpg",
                                    false), true, null);
                        }
                    }
                } // class PQ
            } // class QQ

            /// <summary>
            /// Serve card textures in GetLazy fields, both 128×169 before scaling.
            /// </summary>
            public static class RQ
            {
                static NN yellowCard, redCard;

                public static NN EB {
                    get {
                        return GetLazy (ref redCard, () =>
                            LoadRedCard (), "RedCard");
                    }
                }

                public static NN FB {
                    get {
                        return GetLazy (ref yellowCard, () =>
                            LoadYellowCard (), "YellowCard");
                    }
                }

                static Texture LoadRedCard ()
                {
                    return NI.GB (
                        "Textures/ServeCards/RedCard",
                        (float) VG.BB (VG.BB (128f)),
                        (float) WG.BB (WG.BB (169f)));
                }

                static Texture LoadYellowCard ()
                {
                    return NI.GB (
                        "Textures/ServeCards/YellowCard",
                        (float) VG.BB (VG.BB (128f)),
                        (float) WG.BB (WG.BB (169f)));
                }
            } // class RQ

            /// <summary>
            /// Table textures indexed by a zero-based table number. Each method adds one, applies
            /// its own valid range and wraps a fresh NI.JB or NI.HB result in a new ON, with
            /// nothing cached.
            /// </summary>
            public static class SQ
            {
                /// <summary>
                /// The +1 makes the index one-based. Anything outside 1–9 after that falls back to
                /// net 001. Example: 3 loads "TX_MSC_RGB_net004".
                /// </summary>
                public static NN AB (int tableIndex)
                {
                    // Callers pass a zero-based table index; the files are numbered from 1.
                    ++tableIndex;
                    if (tableIndex < 1 || tableIndex > 9)
                        tableIndex = 1;
                    // With the value now in 1–9, the fixed 00 prefix always produces three digits:
                    // index 8 becomes 9 and loads net009, while index 9 becomes 10 and falls back
                    // to 001.
                    var path = "Textures/Tables/TX_MSC_RGB_net00" + tableIndex;
                    return new ON (NI.JB (
                            path, 256, 256, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear,
                            "png", false), true, null);
                }

                /// <summary>
                /// Accepts only 1–8 after the +1, one fewer than the net textures. Index 8
                /// therefore falls back to table 001.
                /// </summary>
                public static NN BB (int tableIndex, int width = 256, int height = 256)
                {
                    ++tableIndex;
                    if (tableIndex < 1 || tableIndex > 8)
                        tableIndex = 1;
                    // The range 1–8 keeps the fixed 00 prefix at three digits. Index 7 becomes 8
                    // and loads table 008.
                    var path = "Textures/Tables/TX_TAB_OCC_table_00" + tableIndex;
                    return new ON (NI.JB (
                            path, width, height, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear,
                            "png", false), true, null);
                }

                /// <summary>
                /// No range check here. The index plus one goes straight into the path, so 5 loads
                /// "TX_TAB_OCC_table_006_folded".
                /// </summary>
                public static NN CB (int tableIndex)
                {
                    ++tableIndex;
                    var path =
                        JK.BB ("Textures/Tables/TX_TAB_OCC_table_00{0}_folded",
                            tableIndex);
                    return new ON (NI.JB (
                            path, 256, 256, TextureFormat.RGBA32,
                            TextureWrapMode.Clamp, FilterMode.Bilinear,
                            "png", false), true, null);
                }

                /// <summary>
                /// Valid after the +1 are 1–9, otherwise table 001. These load through HB rather
                /// than JB.
                /// </summary>
                public static NN DB (int tableIndex)
                {
                    ++tableIndex;
                    if (tableIndex < 1 || tableIndex > 9)
                        tableIndex = 1;
                    // Index 8 becomes 9 and loads table 009, and index 9 becomes 10 and falls back
                    // to 001.
                    var path = "Textures/Tables/TX_TAB_RGB_table_00" + tableIndex;
                    return new ON (NI.HB (
                            path, 512, 512, TextureFormat.RGB24,
                            TextureWrapMode.Clamp,
                            FilterMode.Bilinear, "jpg"), true, null);
                }

                /// <summary>
                /// Index 8 becomes 9, which has its own 512 png legs with alpha. Every other index
                /// uses legs 001 or 002 as 1024 jpg, and anything besides 1 and 2 falls back to
                /// 001.
                /// </summary>
                public static NN EB (int tableIndex)
                {
                    ++tableIndex;
                    if (tableIndex == 9) {
                        var legsPath =
                            JK.BB ("Textures/Tables/TX_TAB_RGB_table_00{0}_legs",
                                tableIndex);
                        return new ON (NI.JB (
                                legsPath, 512, 512, TextureFormat.RGBA32,
                                TextureWrapMode.Clamp, FilterMode.Bilinear, "png"), true, null);
                    }
                    // Only 1 and 2 survive here, so index 0 gets legs 001, index 1 gets legs 002,
                    // and indices 2 to 7 all fall back to legs 001.
                    if (tableIndex < 1 || tableIndex > 2)
                        tableIndex = 1;
                    var path =
                        JK.BB ("Textures/Tables/TX_TAB_RGB_table_00{0}_legs",
                            tableIndex);
                    return new ON (NI.JB (
                            path, 1024, 1024, TextureFormat.RGB24,
                            TextureWrapMode.Clamp,
                            FilterMode.Bilinear, "jpg", false), true, null);
                }
            } // class SQ

            /// <summary>
            /// The two gradient fills used by WN's title styles, each in a GetLazy field. Blue is
            /// 256×64 and silver 512×128 before scaling.
            /// </summary>
            public static class TQ
            {
                static NN blueGradient, silverGradient;

                /// <summary>
                /// Blue fill shared by the blue title styles in WN. The silver styles use FB below.
                /// </summary>
                public static NN EB {
                    get {
                        return GetLazy (ref blueGradient, () =>
                            LoadBlueGradient (), "BlueGradient");
                    }
                }

                public static NN FB {
                    get {
                        return GetLazy (ref silverGradient, () =>
                            LoadSilverGradient (), "SilverGradient");
                    }
                }

                static Texture LoadBlueGradient ()
                {
                    return NI.GB (
                        "Textures/FontFills/BlueGradient",
                        (float) VG.BB (VG.BB (256f)),
                        (float) WG.BB (WG.BB (64f)));
                }

                static Texture LoadSilverGradient ()
                {
                    return NI.GB (
                        "Textures/FontFills/SilverGradient",
                        (float) VG.BB (VG.BB (512f)),
                        (float) WG.BB (WG.BB (128f)));
                }
            } // class TQ
        } // class WQ
    } // class XQ
}
