/*
 * Wraps a font descriptor and its texture so that both follow the profile language. Each read of
 * Descriptor, Texture or CanRender first checks the current language and, when it has changed,
 * loads a new pair from Resources. Chinese, Japanese and Korean use the second path pair, passed
 * through Fill with a short code, while every other language uses the first pair unchanged. The
 * loaded assets stay cached until the language changes again.
 */
using UnityEngine;
using Lanrimex.Core.Extensions;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.UI
{
    public class LocalisedFont : IFont
    {
        /// <summary>
        /// desPath and texPath are used as given, while desPath2 and texPath2 go through Fill with
        /// a per-language code.
        /// </summary>
        private readonly string desPath;
        private readonly string desPath2;
        private readonly string texPath;
        private readonly string texPath2;

        private string curLang;
        private FontDescriptor descriptor;
        private Texture2D texture;

        public LocalisedFont(string desPath, string desPath2, string texPath, string texPath2)
        {
            this.desPath = desPath;
            this.texPath = texPath;
            this.desPath2 = desPath2;
            this.texPath2 = texPath2;
        }

        public FontDescriptor Descriptor
        {
            get
            {
                UpdateIfRequired();

                return descriptor;
            }
        }

        public Texture2D Texture
        {
            get
            {
                UpdateIfRequired();

                return texture;
            }
        }

        public bool CanRender(string value)
        {
            return Descriptor.CanRender(value);
        }

        private void UpdateIfRequired()
        {
            string lang = Dalvitro.Unity.TTT.Data.Settings.Profile.Language;

            // curLang starts null, so the first access always loads. Later accesses load again
            // only when the profile language differs from the last one loaded.
            if (curLang != null && lang == curLang)
            {
                return;
            }

            curLang = lang;

            string des, tex;

            switch (lang)
            {
                case "zhcn":
                {
                    des = desPath2.Fill("sc");
                    tex = texPath2.Fill("sc");

                    break;
                }
                case "zhtw":
                {
                    des = desPath2.Fill("tc");
                    tex = texPath2.Fill("tc");

                    break;
                }
                case "ja":
                {
                    des = desPath2.Fill("jp");
                    tex = texPath2.Fill("jp");

                    break;
                }
                case "ko":
                {
                    des = desPath2.Fill("kr");
                    tex = texPath2.Fill("kr");

                    break;
                }
                default:
                {
                    des = desPath;
                    tex = texPath;

                    break;
                }
            }

            // Resources.Load returns null when no asset exists at the path, so a missing localised
            // font leaves Descriptor or Texture null.
            descriptor = Resources.Load<FontDescriptor>(des);
            texture = Resources.Load<Texture2D>(tex);
        }
    }
}
