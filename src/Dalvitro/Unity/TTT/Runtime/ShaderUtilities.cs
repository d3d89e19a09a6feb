/*
 * Gives named access to shaders and a material cache. Each shader property loads its shader by
 * resource path through UResourcesSync whenever it is read, except the text control shader, which
 * is found by name through Shader.Find. The nested classes group the shaders by use: list, text
 * and CC text. MaterialW builds a texture material lazily and reuses it until it is destroyed.
 */
using System;

using UnityEngine;

using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class ShaderUtilities
	{
		public static class ShaderW
		{
			public static Shader AlphaSelfIllum
			{
				get
				{
					// Each read calls the loader again, and nothing here keeps the result, so
					// callers that read a shader often can store it themselves.
					return UResourcesSync.Load< Shader >( "Shaders/AlphaSelfIllum" );
				}
			}

			public static Shader AlphaSelfIllumAlphaCombine
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/AlphaSelfIllumAlphaCombine" );
				}
			}

			public static Shader AlphaSelfIllumAlphaCombineWithDepth
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/AlphaSelfIllumAlphaCombineWithDepth" );
				}
			}

			public static Shader AlphaSelfIllumAlphaCombineWithMultiplier
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/AlphaSelfIllumAlphaCombineWithMultiplier" );
				}
			}

			public static Shader AlphaSelfIllumColourCombine
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/AlphaSelfIllumColourCombine" );
				}
			}

			public static Shader AlphaSelfIllumColourOverride
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/AlphaSelfIllumColourOverride" );
				}
			}

			public static Shader AlphaSelfIllumForRenderTexture
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/AlphaSelfIllumForRenderTexture" );
				}
			}

			public static Shader AlphaSelfIllumGreyScale
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/AlphaSelfIllumGreyScale" );
				}
			}

			public static Shader AlphaSelfIllumWithDepth
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/AlphaSelfIllumWithDepth" );
				}
			}

			public static Shader SelfIllum
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/SelfIllum" );
				}
			}

			public static Shader SelfIllumColourCombine
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/SelfIllumColourCombine" );
				}
			}

			public static Shader SelfIllumNoCull
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/SelfIllumNoCull" );
				}
			}

			public static Shader SelfIllumNoDepth
			{
				get
				{
					return UResourcesSync.Load< Shader >( "Shaders/SelfIllumNoDepth" );
				}
			}

			public static class ListShader
			{
				public static Shader Source
				{
					get
					{
						// This is the shader SoftEdgedListRenderer uses for the material of its
						// soft-edged list plane.
						return UResourcesSync.Load< Shader >( "Shaders/Custom/ListSoftEdge" );
					}
				}
			}

			public static class TextShader
			{
				public static Shader Control
				{
					get
					{
						// Shader.Find searches by shader name, not by resource path, and returns
						// null when no shader with that name is available.
						return Shader.Find( "GUI/Text Shader" );
					}
				}

				public static Shader DropShadow
				{
					get
					{
						return UResourcesSync.Load< Shader >( "Shaders/Text/DropShadow" );
					}
				}

				public static Shader SmoothStroke
				{
					get
					{
						return UResourcesSync.Load< Shader >( "Shaders/Text/SmoothStroke" );
					}
				}

				public static Shader UsingAlpha
				{
					get
					{
						return UResourcesSync.Load< Shader >( "Shaders/Text/UsingAlpha" );
					}
				}

				public static class CCShaders
				{
					public static Shader CCTextSmooth
					{
						get
						{
							// Resource paths must match the asset names exactly, including the
							// spaces in these names.
							return UResourcesSync.Load< Shader >( "Shaders/Text/CCShaders/CC Text Smooth" );
						}
					}

					public static Shader CCTextSmoothShadow
					{
						get
						{
							return UResourcesSync.Load< Shader >( "Shaders/Text/CCShaders/CC Text Smooth Shadow" );
						}
					}
				}
			}
		}

		public static class MaterialW
		{
			/// <summary>
			/// The cache is reused while it is non-null and not destroyed. Otherwise getter is
			/// called and a new TextureMaterial is stored through the ref, which also updates the
			/// caller's field. getter runs only when the cache is missing or destroyed.
			/// </summary>
			public static CachedMaterial ResCache( ref CachedMaterial cache, Func< Texture > getter )
			{
				if( cache != null && !cache.IsDestroyed )
				{
					return cache;
				}

				return cache = new TextureMaterial( getter(), false, null );
			}
		}
	}
}
