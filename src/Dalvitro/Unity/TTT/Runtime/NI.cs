/*
 * Loads Unity assets from Resources and builds textures whose size and path depend on a quality
 * level. CB must run before any texture method, because HB, IB and JB all pass work to the helper
 * it stores. DB is the base loader: EB wraps a loaded prefab in an IN, and FB and GB first add a
 * quality suffix to the path through KB. HB and IB go through MB, which uses LB to pick a path
 * suffix and size multiplier for the quality in BB. When the file for the current quality is
 * missing, MB falls back to the HIGH quality file.
 */
#region

using System;
using System.IO;
using JetBrains.Annotations;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    // ReSharper disable once InconsistentNaming
    [PublicAPI]
    public static class NI
    {
        /// <summary>
        /// Set only by CB and null until then; the texture methods call it directly.
        /// </summary>
        private static BB textureHelper;
        /// <summary>
        /// Quality read by MB on every texture request, so a change affects later loads only.
        /// </summary>
        public static ZMF BB;

        public static void CB([NotNull] BB helper, ZMF quality)
        {
            textureHelper = helper;
            BB = quality;
        }

        [NotNull]
        public static A DB<A>([NotNull] String path) where A : class
        {
            Type type = typeof(A);
            Object obj = Resources.Load(path, type);

            // Resources.Load returns null when nothing of the given type is at the path; the throw
            // keeps the NotNull promise on the result.
            if (obj == null)
            {
                throw new ZK(JK.BB("Could not find object of type [{0}] at path [{1}]", ID.BB(type), path));
            }

            // The load was already filtered by typeof(A), so this double cast only moves the
            // Object to the generic type.
            return (A) (object) obj;
        }

        [NotNull]
        public static HN EB([NotNull] String resPath)
        {
            GameObject prefab = DB<GameObject>(resPath);
            return new IN(prefab);
        }

        [NotNull]
        public static A FB<A>([NotNull] String path) where A : class
        {
            // The quality suffix comes from KB, so the caller passes the path without it.
            String resPath = KB(path, GN.get_DB());
            return DB<A>(resPath);
        }

        [NotNull]
        public static Texture2D GB([NotNull] String path, float width, float height, TextureFormat textureFormat, TextureWrapMode textureWrapMode = TextureWrapMode.Clamp, FilterMode textureFilterMode = FilterMode.Bilinear, String fileFormat = "png", Boolean linear = false)
        {
            String resPath = KB(path, GN.get_DB());
            // The float sizes are truncated by the int cast, so 12.9 becomes 12. The size is not
            // scaled by quality here, unlike in HB and IB.
            return JB(resPath, (Int32) width, (Int32) height, textureFormat, textureWrapMode, textureFilterMode, fileFormat, linear, 4);
        }

        [NotNull]
        public static Texture2D HB([NotNull] String path, int width, int height, TextureFormat textureFormat, TextureWrapMode textureWrapMode = TextureWrapMode.Clamp, FilterMode textureFilterMode = FilterMode.Bilinear, String fileFormat = "png")
        {
            // The lambda receives the size and resource path that MB chose, not the caller's width
            // and height.
            return MB(path, width, height, fileFormat, (w, h, p) =>
            {
                Texture2D texture2D = new Texture2D(w, h, textureFormat, false) {name = JK.BB("{0}  ({1})", Path.GetFileName(p), Path.GetDirectoryName(p)), filterMode = textureFilterMode, wrapMode = textureWrapMode};
                textureHelper.DB(texture2D, p, fileFormat, false, 4);
                return texture2D;
            });
        }

        [NotNull]
        public static Texture2D IB([NotNull] String path, int width, int height, String fileFormat = "png")
        {
            // MB checks for a jpg file when choosing the quality, while fileFormat is passed to
            // textureHelper.EB together with a second path ending in _Mask.
            return MB(path, width, height, "jpg", (w, h, p) =>
            {
                Texture2D source = textureHelper.EB(w, h, p, p + "_Mask", fileFormat);
                source.name = JK.BB("{0}  ({1})", Path.GetFileName(p), Path.GetDirectoryName(p));
                return source;
            });
        }

        [NotNull]
        public static Texture2D JB([NotNull] String resPath, int width, int height, TextureFormat textureFormat, TextureWrapMode textureWrapMode = TextureWrapMode.Clamp, FilterMode textureFilterMode = FilterMode.Bilinear, String fileFormat = "png", Boolean linear = false, int pLinear = 4)
        {
            // The texture is created without mipmaps and named after the file name followed by its
            // directory in parentheses.
            Texture2D texture2D = new Texture2D(width, height, textureFormat, false) {name = JK.BB("{0}  ({1})", Path.GetFileName(resPath), Path.GetDirectoryName(resPath)), filterMode = textureFilterMode, wrapMode = textureWrapMode};
            textureHelper.DB(texture2D, resPath, fileFormat, linear, pLinear);
            return texture2D;
        }

        [NotNull, Pure]
        public static String KB([NotNull] String path, [NotNull] YK quality)
        {
            path = JK.HB(path, '/');
            String dir = JK.JB(path, "/");

            // The result has the form path/dir_quality, where dir comes from JK.JB applied to the
            // path.
            return JK.BB("{0}/{1}_{2}", path, dir, quality.get_DB());
        }

        [NotNull, Pure]
        public static String KB([NotNull] String path, [NotNull] YK quality, [NotNull] String additional)
        {
            path = JK.HB(path, '/');
            String dir = JK.JB(path, "/");

            // Same as the other overload, but the extra segment goes between dir and the quality
            // part.
            return JK.BB("{0}/{1}_{2}_{3}", path, dir, additional, quality.get_DB());
        }

        private static void LB([NotNull] String path, int width, int height, [NotNull] String fileFormat, ZMF quality, out int nWidth, out int nHeight, [NotNull] out String resPath, [NotNull] out String fullPath)
        {
            // HIGH gives suffix HI at twice the size, and ULTRA gives UL at four times the size.
            // Any other value gives LO at the given size, so width 64 becomes 128 at HIGH and 256
            // at ULTRA.
            String quality1;
            switch (quality)
            {
                case ZMF.HIGH:
                    quality1 = "HI";
                    nWidth = width * 2;
                    nHeight = height * 2;
                    break;
                case ZMF.ULTRA:
                    quality1 = "UL";
                    nWidth = width * 4;
                    nHeight = height * 4;
                    break;
                default:
                    quality1 = "LO";
                    nWidth = width;
                    nHeight = height;
                    break;
            }

            resPath = JK.BB("{0}/{1}_{2}", path, JK.JB(path, "/"), quality1);
            // fullPath adds the streaming assets folder and the file extension, and is used only
            // for MB's existence check. resPath has neither.
            fullPath = JK.BB("{0}{1}.{2}", JK.FB(Application.streamingAssetsPath, "/"), resPath, fileFormat);
        }

        [NotNull]
        private static Texture2D MB([NotNull] String path, int width, int height, String fileFormat, [NotNull] Func<int, int, String, Texture2D> creator)
        {
            path = JK.HB(path, '/');
            int lWidth, lHeight;
            string folder, fullPath;

            // First try the current quality; the out values are overwritten if a fallback is
            // taken.
            LB(path, width, height, fileFormat, BB, out lWidth, out lHeight, out folder, out fullPath);

            // Both ULTRA and LOW fall back to HIGH without checking that the HIGH file exists, and
            // a missing HIGH file is not retried.
            if (BB == ZMF.ULTRA && !File.Exists(fullPath))
            {
                LB(path, width, height, fileFormat, ZMF.HIGH, out lWidth, out lHeight, out folder, out fullPath);
            }
            else if (BB == ZMF.LOW && !File.Exists(fullPath))
            {
                LB(path, width, height, fileFormat, ZMF.HIGH, out lWidth, out lHeight, out folder, out fullPath);
            }
            // The creator gets the resource path without an extension, held here in folder.
            return creator(lWidth, lHeight, folder);
        }
    }
}
