/*
 * Named static access to shader resources plus a lazy texture loader. Each shader getter passes a
 * fixed resource path to AssetLocator.GetAssetFromResource on every read, so any caching is up to
 * AssetLocator. Textures.LoadTexture keeps a texture in a slot the caller owns, passed by ref, and
 * rebuilds it only when it is missing or unloaded.
 */
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity
{
  public static class UnityAssets
  {
    /// <summary>
    /// Every path sits under Shaders with the property name as the file name; the strings are not
    /// checked until a getter runs, so renaming an asset means editing its path here by hand.
    /// </summary>
    public static class Shaders
    {
      public static Shader AlphaSelfIllum
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllum"); }
      }

      public static Shader AlphaSelfIllumAlphaCombine
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumAlphaCombine"); }
      }

      public static Shader AlphaSelfIllumAlphaCombineWithDepth
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumAlphaCombineWithDepth"); }
      }

      public static Shader AlphaSelfIllumAlphaCombineWithMultiplier
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumAlphaCombineWithMultiplier"); }
      }

      public static Shader AlphaSelfIllumColourCombine
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumColourCombine"); }
      }

      public static Shader AlphaSelfIllumColourOverride
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumColourOverride"); }
      }

      public static Shader AlphaSelfIllumForRenderTexture
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumForRenderTexture"); }
      }

      public static Shader AlphaSelfIllumGreyScale
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumGreyScale"); }
      }

      public static Shader AlphaSelfIllumWithDepth
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumWithDepth"); }
      }

      public static Shader SelfIllum
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/SelfIllum"); }
      }

      public static Shader SelfIllumColourCombine
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/SelfIllumColourCombine"); }
      }

      public static Shader SelfIllumNoCull
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/SelfIllumNoCull"); }
      }

      public static Shader SelfIllumNoDepth
      {
        get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/SelfIllumNoDepth"); }
      }

      /// <summary>
      /// Shaders one folder deeper, under Shaders/Custom.
      /// </summary>
      public static class Custom
      {
        public static Shader ListSoftEdge
        {
          get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/ListSoftEdge"); }
        }
      }
    }

    public static class Textures
    {
      /// <summary>
      /// Returns t unchanged while it is non-null and not IsUnloaded; otherwise calls loader, wraps
      /// the result in a new Texturino and writes it back through the ref. Example: with t null,
      /// loader runs and fills t; the next call returns that same object; once it reports unloaded,
      /// the following call runs loader again and replaces it.
      /// </summary>
      public static ITexturino LoadTexture(ref ITexturino t, System.Func<Texture> loader)
      {
        if (t != null && !t.IsUnloaded)
        {
          return t;
        }

        t = new Texturino(loader(), false, null);
        return t;
      }
    }
  }
}
