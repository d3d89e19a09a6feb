/*
 * Gathers the shaders used by the UI behind one object. Most properties forward to
 * UnityAssets.Shaders. The rest, and every property of the nested CustomType, look their shader up
 * by resource path through AssetLocator.GetAssetFromResource each time they are read. The repo
 * stores none of these shaders itself. Its only state is the CustomType behind Custom, which is
 * created on first access and returned on each later read.
 */
using Dalvitro.Unity.Assets;
using UnityEngine;
using static Dalvitro.Unity.UnityAssets;

namespace Dalvitro.Unity.TTT.UI
{
	public class ShaderRepo
	{
		#region Fields

		/// <summary>
		/// Null until Custom is first read, then holds the single CustomType instance that Custom
		/// returns.
		/// </summary>
		private CustomType custom;

		#endregion

		#region Public Members

		#region Properties

		public Shader AlphaSelfIllum
		{
			get { return UnityAssets.Shaders.AlphaSelfIllum; }
		}

		public Shader AlphaSelfIllumAlphaCombine
		{
			get { return UnityAssets.Shaders.AlphaSelfIllumAlphaCombine; }
		}

		public Shader AlphaSelfIllumAlphaCombineWithDepth
		{
			get { return UnityAssets.Shaders.AlphaSelfIllumAlphaCombineWithDepth; }
		}

		public Shader AlphaSelfIllumAlphaCombineWithMultiplier
		{
			get { return UnityAssets.Shaders.AlphaSelfIllumAlphaCombineWithMultiplier; }
		}

		public Shader AlphaSelfIllumColourCombine
		{
			get { return UnityAssets.Shaders.AlphaSelfIllumColourCombine; }
		}

		public Shader AlphaSelfIllumColourMultiplier
		{
			// This shader is not taken from UnityAssets.Shaders. Each read performs a fresh
			// resource lookup by path, so repeated readers may want to keep the returned Shader.
			get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/AlphaSelfIllumColourMultiplier"); }
		}

		public Shader AlphaSelfIllumColourOverride
		{
			get { return UnityAssets.Shaders.AlphaSelfIllumColourOverride; }
		}

		public Shader AlphaSelfIllumGreyScale
		{
			get { return UnityAssets.Shaders.AlphaSelfIllumGreyScale; }
		}

		public CustomType Custom
		{
			get
			{
				// The first read creates the CustomType and stores it in custom. Later reads find
				// custom non-null and return that same object.
				return custom ?? (custom = new CustomType());
			}
		}

		public Shader AlphaSelfIllumWithDepth
		{
			get { return UnityAssets.Shaders.AlphaSelfIllumWithDepth; }
		}

		public Shader SelfIllum
		{
			get { return UnityAssets.Shaders.SelfIllum; }
		}

		public Shader SelfIllumColourCombine
		{
			get { return UnityAssets.Shaders.SelfIllumColourCombine; }
		}

		public Shader SelfIllumColourMultiplier
		{
			// Like AlphaSelfIllumColourMultiplier, this shader is fetched by resource path on
			// every read rather than forwarded from UnityAssets.Shaders.
			get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/SelfIllumColourMultiplier"); }
		}

		public Shader SelfIllumNoCull
		{
			// Looked up by resource path on each access. Renaming or moving the resource affects
			// this string only, and any mismatch shows up at read time.
			get { return AssetLocator.GetAssetFromResource<Shader>("Shaders/SelfIllumNoCull"); }
		}

		#endregion

		/// <summary>
		/// Holds the project-specific shaders, all under the Shaders/Custom resource folder. It has
		/// no fields, so the single instance handed out by Custom serves every caller.
		/// </summary>
		public class CustomType
		{
			#region Public Members

			#region Properties

			public Shader AccuracyZones
			{
				get
				{
					// Each getter here resolves its path through AssetLocator at the moment it is
					// read. Nothing is loaded when CustomType is created.
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/AccuracyZones");
				}
			}

			public Shader AlphaRefAdd
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/AlphaRefAdd");
				}
			}

			public Shader FlashingBoost
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/FlashingBoost");
				}
			}

			public Shader HorizontalAlpha
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/HorizontalAlpha");
				}
			}

			public Shader HorizontalSplitPanelWithAlpha
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/HorizontalSplitPanelWithAlpha");
				}
			}

			public Shader HumanBat
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/HumanBat");
				}
			}

			public Shader LinearGradient
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/LinearGradient");
				}
			}

			public Shader TitleTextDecoration
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/TitleTextDecoration");
				}
			}

			public Shader TitleTextFill
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/TitleTextFill");
				}
			}

			public Shader TwoTexVertSplit
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/TwoTexVertSplit");
				}
			}

			public Shader Vignette
			{
				get
				{
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/Vignette");
				}
			}

			public Shader VerticalAlpha
			{
				get
				{
					// Paths in this class must match the shader resources' locations, since each
					// property resolves its string only when it is read.
					return AssetLocator.GetAssetFromResource<Shader>("Shaders/Custom/VerticalAlpha");
				}
			}

			#endregion

			#endregion
		}

		#endregion
	}
}
