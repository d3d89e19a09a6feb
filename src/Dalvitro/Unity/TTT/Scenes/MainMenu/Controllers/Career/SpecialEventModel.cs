/*
 * Builds the fixed look of a career-mode final sticker in three variants: club, international and
 * national. Each factory copies reputation, best finish and id from an EventModel and sets its own
 * layout constants, font style and texture. Position comes from Resolution.SwitchAR, which picks
 * one of two offsets, both measured from the usable screen's left edge. The texture is not fetched
 * at construction; callers invoke TextureLoader when they need it.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.UI.Widgets;
using System;
using UnityEngine;
using UnityEngine.UI;
using Dalvitro.Unity.Extensions;
using Lanrimex.Unity.Core;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career
{
	/// <summary>
	/// Built only through the three factories; setters are private, so the values fixed there
	/// cannot be changed afterwards.
	/// </summary>
	public class SpecialEventModel : IDisposable
	{
		/// <summary>
		/// Club variant: the widest graphic and the only Style given a hex color. Its two position
		/// offsets are (14, 44) and (34, 76) from the usable left edge.
		/// </summary>
		public static SpecialEventModel CreateForClub(EventModel e)
		{
			var result = new SpecialEventModel
			{
				AvailableReputation = e.AvailableReputation,
				BestFinish = e.BestFinish,
				Flash = 1.4f,
				GraphicSize = new SSize(360, 172),
				Id = e.Id,
				MedalPosition = new SPoint(276, -14),
				RotationZ = 355,
				TextPosition = new SPoint(136, 144),
				TextureLoader = () => Assets.Textures.Natives.CareerMode.FinalStickerClub,
				Style = new Style(
					font: Assets.Fonts.CooperBlackBt,
					fontSize: (SX)34,
					textAnchor: TextAnchor2.BaselineCenter,
					color: ColorExtensions.FromHex("16689a"),
					width: (SX)180,
					strokeSize: (SX)2),
				Position = Resolution.SwitchAR(new Point(YScreen.Usable.Left, 0) + new SPoint(14, 44), new Point(YScreen.Usable.Left, 0) + new SPoint(34, 76)),
			};
			return result;
		}

		/// <summary>
		/// International variant: the smallest font (26) and the narrowest text width (150). Its
		/// Style sets no color or stroke, so Style's own defaults apply.
		/// </summary>
		public static SpecialEventModel CreateForInternational(EventModel e)
		{
			var result = new SpecialEventModel
			{
				AvailableReputation = e.AvailableReputation,
				BestFinish = e.BestFinish,
				Flash = 1.2f,
				GraphicSize = new SSize(302, 180),
				Id = e.Id,
				MedalPosition = new SPoint(244, -4),
				RotationZ = 354,
				TextPosition = new SPoint(92, 170),
				TextureLoader = () => Assets.Textures.Natives.CareerMode.FinalStickerInternational,

				Style = new Style(
					font: Assets.Fonts.CooperBlackBt,
					fontSize: (SX)26,
					textAnchor: TextAnchor2.BaselineCenter,
					width: (SX)150),
				Position = Resolution.SwitchAR(new Point(YScreen.Usable.Left, 0) + new SPoint(10, 44), new Point(YScreen.Usable.Left, 0) + new SPoint(30, 82)),
			};
			return result;
		}

		/// <summary>
		/// National variant: the tallest graphic and the largest font. Its negative x offsets, -10
		/// or -8, place the sticker left of the usable edge.
		/// </summary>
		public static SpecialEventModel CreateForNational(EventModel e)
		{
			var result = new SpecialEventModel
			{
				AvailableReputation = e.AvailableReputation,
				BestFinish = e.BestFinish,
				Flash = 1.2f,
				GraphicSize = new SSize(328, 256),
				Id = e.Id,
				MedalPosition = new SPoint(244, 58),
				RotationZ = 348,
				TextPosition = new SPoint(126, 230),
				TextureLoader = () => Assets.Textures.Natives.CareerMode.FinalStickerNational,
				Style = new Style(
					font: Assets.Fonts.CooperBlackBt,
					fontSize: (SX)40,
					color: ColorExtensions.FromRGBA(76, 76, 76, 255),
					strokeSize: (SX)1,
					width: (SX)180,
					textAnchor: TextAnchor2.BaselineCenter),
				Position = Resolution.SwitchAR(new Point(YScreen.Usable.Left, 0) + new SPoint(-10, 26), new Point(YScreen.Usable.Left, 0) + new SPoint(-8, 58)),
			};
			return result;
		}

		/// <summary>
		/// Copied unchanged from the EventModel; no factory alters or checks it.
		/// </summary>
		public int AvailableReputation
		{
			get;
			private set;
		}

		public int BestFinish
		{
			get;
			private set;
		}

		public float Flash
		{
			get;
			private set;
		}

		/// <summary>
		/// The factories assign SSize and SPoint values, so these properties rely on conversions
		/// from those types to Size and Point.
		/// </summary>
		public Size GraphicSize
		{
			get;
			private set;
		}

		public int Id
		{
			get;
			private set;
		}

		public Point MedalPosition
		{
			get;
			private set;
		}

		public Point Position
		{
			get;
			private set;
		}

		public bool NeverCompleted
		{
			get
			{
				// BestFinish of int.MaxValue is the marker for an event never finished, so any
				// real finish compares lower; this reads as true only for that exact value.
				return BestFinish == int.MaxValue;
			}
		}

		/// <summary>
		/// Set to 355, 354 or 348 by the three factories.
		/// </summary>
		public float RotationZ
		{
			get;
			private set;
		}

		public Style Style
		{
			get;
			private set;
		}

		public Point TextPosition
		{
			get;
			private set;
		}

		/// <summary>
		/// Each call runs the lambda again and reads the Assets property anew; the lambda captures
		/// nothing from the EventModel.
		/// </summary>
		public Func<ITexturino> TextureLoader
		{
			get;
			private set;
		}

		#region IDisposable implementation

		/// <summary>
		/// Dispose releases nothing; the texture belongs to whatever TextureLoader returns.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
