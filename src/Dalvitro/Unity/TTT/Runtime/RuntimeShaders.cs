/*
 * Gives named access to shaders. Two come from UnityAssets.Shaders, the plain text shader comes
 * from Shader.Find by its built-in name, and the rest come from AssetLocator by path. Each getter
 * looks the shader up again on every read, and none is cached here.
 */
using Dalvitro.Unity.Assets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The framework's shaders under their short names; the ones UnityAssets holds hand on to it.
    /// </summary>
    public static class RuntimeShaders
    {
        public static class ShaderW
        {
            public static Shader AlphaSelfIllumAlphaCombine
            {
                get { return UnityAssets.Shaders.AlphaSelfIllumAlphaCombine; }
            }

            public static Shader SelfIllum
            {
                get { return UnityAssets.Shaders.SelfIllum; }
            }

            public static class TextShader
            {
                public static Shader Control
                {
                    // Shader.Find gives null when no shader of that name is loaded or included in
                    // the build.
                    get { return Shader.Find("GUI/Text Shader"); }
                }

                public static Shader DropShadow
                {
                    get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/DropShadow"); }
                }

                public static Shader SmoothStroke
                {
                    get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/SmoothStroke"); }
                }

                public static class CCShaders
                {
                    public static Shader CCTextSmooth
                    {
                        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/CCShaders/CC Text Smooth"); }
                    }

                    public static Shader CCTextSmoothShadow
                    {
                        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Text/CCShaders/CC Text Smooth Shadow"); }
                    }
                }
            }
        }
    }
}
