/*
 * Builds the score display on a percentage bar instance. One retained material, made from a shader
 * and the zone fight percentage texture, is shared by both player bars, the frame, the shadow and
 * the multiplier readouts. Point and multiplier calls pass straight through to the bar or the
 * multiplier, and Dispose releases the material and disposes the multiplier.
 */
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Score
{
	public class Scorer : IDisposable
	{
		private readonly PercentageBar bar;
		private readonly Multiplier multiplier;
		private readonly IMaterialis percentageBarMaterialis;

		public Scorer(IInstance percentageBar)
		{
			percentageBarMaterialis = new Materialis(
				Dalvitro.Unity.TTT.Assets.Shaders.AlphaSelfIllum,
				Dalvitro.Unity.TTT.Assets.Textures.ZoneFight.Percentage).Retain();

			bar = PercentageBar.Create(percentageBar, percentageBarMaterialis);
			percentageBar.FindChild("frame").AddMaterial(percentageBarMaterialis);
			percentageBar.FindChild("shadow").AddMaterial(percentageBarMaterialis);

			multiplier = new Multiplier(
				percentageBar.FindChild("multiplierX_L"), 
				percentageBar.FindChild("multiplierX_R"), 
				percentageBarMaterialis);
		}

		public void Dispose()
		{
			percentageBarMaterialis.Release();
			multiplier.Dispose();
		}

		public void RemoveP1Multiplier()
		{
			multiplier.RemoveP1Multiplier();
		}

		public void RemoveP2Multiplier()
		{
			multiplier.RemoveP2Multiplier();
		}

		public void SetP1Multiplier(uint multiplier)
		{
			this.multiplier.SetP1Multiplier(multiplier);
		}

		/// <summary>
		/// The points value reaches the bar as its health, so 1 shows no overfill and lower values
		/// fill it.
		/// </summary>
		public void SetP1Points(float points)
		{
			bar.SetP1Bar(points);
		}

		public void SetP2Multiplier(uint multiplier)
		{
			this.multiplier.SetP2Multiplier(multiplier);
		}

		public void SetP2Points(float points)
		{
			bar.SetP2Bar(points);
		}
	}
}
