/*
 * Caches a base resolution and an aspect-ratio category from ScreenSize on first use, and converts
 * coordinates between screen pixels and base units with them. Neither cache is recomputed, so
 * later screen-size changes are not seen. The static constructor reads BaseResolution, so the
 * first use of this class fixes the base.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class Resolutions
	{
		private static readonly string _BaseResolutionString;

		private static AspectRatio? _AspectRatio;
		private static Dimensions? _BaseResolution;

		static Resolutions()
		{
			_BaseResolutionString = Strings.Format( "{0}x{1}", BaseResolution.Width, BaseResolution.Height );
		}

		public static Dimensions BaseResolution
		{
			get
			{
				if ( _BaseResolution == null )
				{
					int originalWidth = ScreenSize.Width;
					int originalHeight = ScreenSize.Height;
					float maxSize = Mathf.Max( originalWidth, originalHeight );

					// Example: a 2048x1536 screen has a largest side of 2048, so the base becomes
					// 1920x1280; a 1136x640 screen keeps 960x640.
					if ( maxSize < 1920f )
					{
						_BaseResolution = new Dimensions( 960f, 640f );
					}
					else
					{
						_BaseResolution = new Dimensions( 1920f, 1280f );
					}
				}

				return (Dimensions) _BaseResolution;
			}
		}

		private static AspectRatio AspectRatio
		{
			get
			{
				if ( _AspectRatio == null )
				{
					float aspectRatio = (float) ScreenSize.Width / ScreenSize.Height;

					// Ratios are tested in order: 1.5 (3:2), 4:3, then 1.7777778 (16:9). Any other
					// ratio falls back to Standard.
					if ( Floats.AreEqual( aspectRatio, 1.5f, 1 ) )
					{
						_AspectRatio = AspectRatio.Standard;
					}
					else if ( Floats.AreEqual( aspectRatio, 1.3333334f, 1 ) )
					{
						_AspectRatio = AspectRatio.IPad;
					}
					else if ( Floats.AreEqual( aspectRatio, 1.7777778f, 1 ) )
					{
						_AspectRatio = AspectRatio.Widescreen;
					}
					else
					{
						_AspectRatio = AspectRatio.Standard;
					}
				}

				return (AspectRatio) _AspectRatio;
			}
		}

		public static float AbsoluteToBaseX( float absoluteX )
		{
			// Example: a 1136-wide screen with a 960 base gives a margin of (1136 - 960) / 2 = 88,
			// so x 100 maps to 188. With a 1920 base, x is doubled before the margin is added.
			float missingSpace = ( ScreenSize.Width - BaseResolution.Width ) / 2f;
			float scaleFactor = 1f;

			if ( BaseResolution.Width == 1920f )
			{
				scaleFactor = 2f;
			}

			return ( absoluteX * scaleFactor ) + missingSpace;
		}

		public static float AbsoluteToBaseY( float absoluteY )
		{
			float topOffset = 0f;
			float scaleFactor = 1f;

			// IPad screens shift y by 64 before scaling; with a 1920 base, y 10 becomes (10 + 64)
			// * 2 = 148.
			if ( AspectRatio == AspectRatio.IPad )
			{
				topOffset = 64f;
			}

			if ( BaseResolution.Width == 1920f )
			{
				scaleFactor = 2f;
			}

			return ( absoluteY + topOffset ) * scaleFactor;
		}

		public static float BaseToAbsolute( float baseValue )
		{
			float scaleFactor = 1f;

			if ( BaseResolution.Equals( new Dimensions( 1920f, 1280f ) ) )
			{
				scaleFactor = 2f;
			}

			return baseValue * scaleFactor;
		}

		public static float BaseToAbsoluteX( float baseValue )
		{
			float scaleFactor = 1f;

			if ( BaseResolution.Equals( new Dimensions( 1920f, 1280f ) ) )
			{
				scaleFactor = 2f;
			}

			return baseValue * scaleFactor;
		}

		/// <summary>
		/// Picks one of three values by base resolution; a base that matches none throws
		/// InvalidOperationException with the base in its message.
		/// </summary>
		public static T Values<T>( T low, T med, T high )
		{
			if ( BaseResolution.Equals( new Dimensions( 960f, 640f ) ) )
			{
				return low;
			}

			if ( BaseResolution.Equals( new Dimensions( 1024f, 768f ) ) )
			{
				return med;
			}

			if ( BaseResolution.Equals( new Dimensions( 1920f, 1280f ) ) )
			{
				return high;
			}

			throw new InvalidOperationException( "Resolution not supported: " + _BaseResolutionString );
		}

		public static T ValuesWideScreen<T>( T wide, T ipad )
		{
			switch ( AspectRatio )
			{
				// Standard and Widescreen both return wide.
				case AspectRatio.Standard:
				case AspectRatio.Widescreen:
					return wide;
				case AspectRatio.IPad:
					return ipad;
				default:
					throw new InvalidOperationException( "Resolution not supported: " + _BaseResolutionString );
			}
		}

		public static T ValuesWideScreen<T>( T standard, T ipad, T widescreen )
		{
			switch ( AspectRatio )
			{
				case AspectRatio.Standard:
					return standard;
				case AspectRatio.IPad:
					return ipad;
				case AspectRatio.Widescreen:
					return widescreen;
				default:
					throw new InvalidOperationException( "Resolution not supported: " + _BaseResolutionString );
			}
		}
	}
}
