/*
 * Finds assets for the game: typed objects through Unity's Resources.Load, and textures that an
 * injected native loader reads into newly created Texture2D objects. Initialise must run first,
 * because every native method calls the static nativeTextureLoader, and the HiLo methods read
 * graphicQuality. The resolution-dependent methods build a per-width path with GetResolutionPath.
 * The HiLo methods get a quality subpath and a scaled size from GetHiLoDetails, and
 * GetHiLoTextureNativelyCommon picks the quality and passes the size and path to a loading
 * delegate.
 */
using System;
using System.IO;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core.Devices;
using Resolution = Dalvitro.Unity.Widgets.Resolution;

namespace Dalvitro.Unity.Assets
{
	public static class AssetLocator
	{
		private static INativeTextureLoader nativeTextureLoader;
		/// <summary>
		/// Public and static, so changing it after Initialise changes which quality later HiLo
		/// loads try first.
		/// </summary>
		public static GraphicQualities graphicQuality;

		public static void Initialise(INativeTextureLoader textureLoader, GraphicQualities graphicQuality)
		{
			nativeTextureLoader = textureLoader;
			AssetLocator.graphicQuality = graphicQuality;
		}

		public static T GetAssetFromResource<T>(string resourcePath) where T : class
		{
			var typeOfT = typeof(T);

			var loadedAsset = Resources.Load(resourcePath, typeOfT);

			// A missing resource throws MissingAssetException naming the type and path instead of
			// returning null.
			if (loadedAsset == null) 
				throw new MissingAssetException("Could not find object of type [{0}] at path [{1}]".Fill(typeOfT.GetFullNameAvodingObfuscationWarning(), resourcePath));

			return loadedAsset as T;
		}

		public static IPrefab GetGameObjectAsPrefab(string resourcePath)
		{
			var prefab = GetAssetFromResource<GameObject>(resourcePath);
			return new Prefab(prefab);
		}

		public static T GetResolutionDependentAssetFromResource<T>(string path) where T : class
		{
			// Resolution.TargetSize is read on every call, so the same path can resolve to a
			// different asset when that size changes.
			return GetAssetFromResource<T>(GetResolutionPath(path, Resolution.TargetSize));
		}

		public static Texture2D GetResolutionDependentTextureNatively(string path, float width, float height, TextureFormat format = TextureFormat.RGBA32, TextureWrapMode wrapMode = TextureWrapMode.Clamp, FilterMode filterMode = FilterMode.Bilinear, string ext = "png", bool demult = false)
		{
			// Width and height are cast to int, so fractional sizes truncate, for example 511.9
			// becomes 511.
			return GetTextureNatively(GetResolutionPath(path, Resolution.TargetSize), (int)width, (int)height, format, wrapMode, filterMode, ext, demult);
		}

		public static Texture2D GetHiLoTextureNatively(string path, int width, int height, TextureFormat format = TextureFormat.RGBA32, TextureWrapMode wrapMode = TextureWrapMode.Clamp, FilterMode filterMode = FilterMode.Bilinear, string ext = "png")
		{
			// The delegate receives the quality-scaled size and the quality subpath, so a width of
			// 128 on HIGH creates a texture 256 wide.
			return GetHiLoTextureNativelyCommon(path, width, height, ext, (w, h, path2) =>
			{
				var texture = new Texture2D(w, h, format, false)
				{
					name = "{0}  ({1})".Fill(Path.GetFileName(path2), Path.GetDirectoryName(path2)),
					filterMode = filterMode,
					wrapMode = wrapMode
				};

				nativeTextureLoader.Load(texture, path2, ext);
				return texture;
			});
		}

		public static Texture2D GetHiLoMaskedTextureNatively(string path, int width, int height, string maskExt = "png")
		{
			// The colour file is tested for existence with the jpg extension, and the mask is read
			// from the same subpath with _Mask appended and maskExt.
			return GetHiLoTextureNativelyCommon(path, width, height, "jpg", (w, h, path2) =>
			{
				var texture = nativeTextureLoader.LoadAlphaMasked(w, h, path2, path2 + "_Mask", maskExt);

				texture.name = "{0}  ({1})".Fill(Path.GetFileName(path2), Path.GetDirectoryName(path2));

				return texture;
			});
		}

		public static Texture2D GetTextureNatively(string path, int width, int height, TextureFormat format = TextureFormat.RGBA32, TextureWrapMode wrapMode = TextureWrapMode.Clamp, FilterMode filterMode = FilterMode.Bilinear, string ext = "png", bool deMult = false, int channels = 4, bool useMipMaps = false)
		{
			var texture = new Texture2D(width, height, format, useMipMaps)
			{
				name = "{0}  ({1})".Fill(Path.GetFileName(path), Path.GetDirectoryName(path)),
				filterMode = filterMode,
				wrapMode = wrapMode
			};

			nativeTextureLoader.Load(texture, path, ext, deMult, channels);

			return texture;
		}

		public static string GetResolutionPath(string path, Size resolution)
		{
			// MustNotEndWith runs first, so SubstringFromLast works on the path without a trailing
			// slash. The segment it returns, an underscore and the resolution width form a name
			// placed under the path.
			path = path.MustNotEndWith('/');
			var filename = path.SubstringFromLast("/");
			return "{0}/{1}_{2}".Fill(path, filename, resolution.Width);
		}

		public static string GetResolutionPath(string path, Size resolution, string suffix)
		{
			path = path.MustNotEndWith('/');
			var filename = path.SubstringFromLast("/");
			// Same layout as the overload above, with suffix placed between the segment and the
			// width.
			return "{0}/{1}_{2}_{3}".Fill(path, filename, suffix, resolution.Width);
		}

		private static void GetHiLoDetails(string path, int width, int height, string ext, GraphicQualities gq, out int w, out int h, out string subPath, out string testPath)
		{
			string subpath;

			// HIGH doubles and ULTRA quadruples the base size, so 256 by 128 becomes 512 by 256 or
			// 1024 by 512. LOW and any other value keep the size unchanged.
			switch (gq)
			{
				case GraphicQualities.HIGH:

					subpath = "HI";
					w = width * 2;
					h = height * 2;
					break;

				case GraphicQualities.ULTRA:

					subpath = "UL";
					w = width * 4;
					h = height * 4;
					break;

				default: //	GraphicQualities.LOW

					subpath = "LO";
					w = width;
					h = height;
					break;
			}

			subPath = "{0}/{1}_{2}".Fill(path, path.SubstringFromLast("/"), subpath);
			// testPath is the file under streamingAssetsPath used only for the existence check,
			// while subPath stays relative and is what the loader receives.
			testPath = "{0}{1}.{2}".Fill(Application.streamingAssetsPath.MustEndWith("/"), subPath, ext);
		}

		private static Texture2D GetHiLoTextureNativelyCommon(string path, int width, int height, string ext, Func<int, int, string, Texture2D> load)
		{
			path = path.MustNotEndWith('/');

			int w;
			int h;
			string subpath;
			string testPath;

			GetHiLoDetails(path, width, height, ext, graphicQuality, out w, out h, out subpath, out testPath);

			// A missing ULTRA or LOW file falls back to HIGH values without checking that the HIGH
			// file exists, and HIGH itself is never checked.
			if (graphicQuality == GraphicQualities.ULTRA && !File.Exists(testPath))
			{
				GetHiLoDetails(path, width, height, ext, GraphicQualities.HIGH, out w, out h, out subpath, out testPath);
			}
			else if (graphicQuality == GraphicQualities.LOW && !File.Exists(testPath))
			{
				GetHiLoDetails(path, width, height, ext, GraphicQualities.HIGH, out w, out h, out subpath, out testPath);
			}

			return load(w, h, subpath);
		}
	}
}
