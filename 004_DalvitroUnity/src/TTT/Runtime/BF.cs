using Dalvitro.Unity.Assets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The framework's shaders under their short names; the ones UnityAssets holds hand on to it.
    /// </summary>
    public static class BF
    {
        public static class ZE
        {
            public static Shader BB
            {
                get { return UnityAssets.Shaders.AlphaSelfIllumAlphaCombine; }
            }

            public static Shader JB
            {
                get { return UnityAssets.Shaders.SelfIllum; }
            }

            public static class YE
            {
                public static Shader AB
                {
                    get { return Shader.Find("GUI/Text Shader"); }
                }

                public static Shader BB
                {
                    get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/DropShadow"); }
                }

                public static Shader CB
                {
                    get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/SmoothStroke"); }
                }

                public static class XE
                {
                    public static Shader AB
                    {
                        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/CCShaders/CC Text Smooth"); }
                    }

                    public static Shader BB
                    {
                        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/CCShaders/CC Text Smooth Shadow"); }
                    }
                }
            }
        }
    }
}
