/*
 * Draws two mirrored overfill bars, one per player, on a percentage bar instance whose parts are
 * found by child name and given one shared material. Falling health fills three overfill segments
 * in turn and moves and thickens a power edge. Both bars start at health 1, which shows no
 * overfill.
 */
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.Widgets;
using Lanrimex.Core;
using Lanrimex.Core.Extensions;
using UnityEngine;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Score
{
	public class PercentageBar
	{
		private readonly P1Bar p1Bar;
		private readonly P2Bar p2Bar;

		public static PercentageBar Create(IInstance percentageBar, IMaterialis percentageMaterialis)
		{
			var p1Bar = new P1Bar(percentageBar, percentageMaterialis);
			var p2Bar = new P2Bar(percentageBar, percentageMaterialis);
			percentageBar.FindChild("powerFill").AddMaterial(percentageMaterialis);
			return new PercentageBar(p1Bar, p2Bar);
		}

		private PercentageBar(P1Bar p1Bar, P2Bar p2Bar)
		{
			this.p1Bar = p1Bar;
			this.p2Bar = p2Bar;

			// With the default health of 1, each bar starts with empty overfill and a hidden edge.
			SetP1Bar();
			SetP2Bar();
		}

		public void SetP1Bar(float health = 1f)
		{
			p1Bar.SetBar(health);			
		}

		public void SetP2Bar(float health = 1f)
		{
			p2Bar.SetBar(health);
		}
	}

	public class PlayerBar
	{
		/// <summary>
		/// Gives where value falls between min and max as an unclamped fraction, so the result can
		/// drop below 0 or exceed 1; when min is not below max it returns 1.
		/// </summary>
		protected static float Normalise(float value, float min, float max)
		{
			if (min >= max) return 1;

			var range = max - min;
			if (range <= 0) return 0;

			return (value - min) / range;
		}

		protected OverFillBase OverFill { get; set; }

		protected IInstance PowerEdge { get; set; }

		private const int empty = 1;
		private const int full = 0;

		/// <summary>
		/// Overfill follows 1 - health. From health 1 down to 0.35 it fills the first segment, from
		/// 0.35 to 0.18 the second, and below that the third, with the earlier segments held full.
		/// </summary>
		public void SetBar(float health)
		{
			if (health >= 0.35f)
			{
				// Example: health 0.5 gives 0.5, which normalised over 0 to 0.65 is about 0.77,
				// before Collar(0, 1).
				var xScale = Normalise(UnityEngine.Mathf.Abs(1f - health), 0, 0.65f).Collar(0, 1);
				SetFirstPart(xScale);
				SetSecondPart(0);
				SetThirdPart(0);
			}
			else if(health >= 0.18f && health < 0.35f)
			{
				// Example: health 0.25 gives 0.75, so (0.75 - 0.65) / 0.17, about 0.59, scales the
				// second segment.
				var xScale = Normalise(UnityEngine.Mathf.Abs(1f - health), 0.65f, 0.82f).Collar(0, 1);
				SetFirstPart(1);
				SetSecondPart(xScale);
				SetThirdPart(0);
			}
			else
			{
				// Example: health 0.1 gives (0.9 - 0.82) / 0.13, about 0.62; health 0 gives about
				// 1.38 before Collar(0, 1).
				var xScale = Normalise(UnityEngine.Mathf.Abs(1f - health), 0.82f, 0.95f).Collar(0, 1);
				SetFirstPart(1);
				SetSecondPart(1);
				SetThirdPart(xScale);
			}

			SetPowerEdge(health);
		}

		protected virtual void SetPowerEdge(float health)
		{
		}

		private void SetFirstPart(float value)
		{
			OverFill.FirstBar.SetLocalScaleX(value);
		}

		private void SetSecondPart(float value)
		{
			OverFill.SecondBar.SetLocalScaleX(value);
			OverFill.Triangle.SetLocalScaleX(value);
			OverFill.Triangle.SetLocalScaleZ(value);
		}

		private void SetThirdPart(float value)
		{
			OverFill.LastBar.SetLocalScaleX(value);
		}
	}

	internal class P1Bar : PlayerBar
	{
		/// <summary>
		/// Binds the left-hand children (suffix _L) and puts the shared material on the overfill
		/// and on the edge's gloss and overFillEdge parts.
		/// </summary>
		public P1Bar(IInstance percentageBar, IMaterialis percentageMaterialis)
		{
			OverFill = new P1OverFill(percentageBar.FindChild("overFill_L"));
			PowerEdge = percentageBar.FindChild("powerEdge_scaleZ_L");
			OverFill.AddMaterial(percentageMaterialis);
			PowerEdge.FindChild("gloss_L").AddMaterial(percentageMaterialis);
			PowerEdge.FindChild("overFillEdge_L").AddMaterial(percentageMaterialis);
		}

		protected override void SetPowerEdge(float health)
		{
			// LocalX comes from Denorm over the range 66 to 584; P2Bar uses the negated range.
			PowerEdge.LocalX = health.Denorm(new FClosedRange(66f, 584f));

			// At full or empty health the edge is hidden.
			if (health >= 1 || health <= 0)
			{
				PowerEdge.Disable();
			}
			else
			{
				PowerEdge.Enable();
			}

			// Edge thickness is 0.5 above health 0.329 and 1 below 0.179. In between, 1 - health
			// is normalised over 0.5 to 0.8: health 0.25 gives (0.75 - 0.5) / 0.3, about 0.83,
			// before Collar(0.5, 1).
			if (health <= 0.329f && health >= 0.179f)
			{
				var localZ = Normalise(Mathf.Abs(1f - health), 0.5f, 0.8f).Collar(0.5f, 1);
				PowerEdge.SetLocalScaleZ(localZ);
			}
			else if (health > 0.329f)
			{
				PowerEdge.SetLocalScaleZ(0.5f);
			}
			else if (health < 0.179f)
			{
				PowerEdge.SetLocalScaleZ(1f);
			}
		}
	}

	internal class P1OverFill : OverFillBase
	{
		public P1OverFill(IInstance instance)
		{
			FirstBar = instance.FindChild("firstBar_scaleX_L");
			LastBar = instance.FindChild("lastBar_scaleX_L");
			SecondBar = instance.FindChild("secondBar_scaleX_L");
			Triangle = instance.FindChild("triangle_scaleXZ_L");
		}
	}

	internal class P2Bar : PlayerBar
	{
		/// <summary>
		/// Mirror of P1Bar that uses the right-hand children (suffix _R).
		/// </summary>
		public P2Bar(IInstance percentageBar, IMaterialis percentageMaterialis)
		{
			OverFill = new P2OverFill(percentageBar.FindChild("overFill_R"));
			PowerEdge = percentageBar.FindChild("powerEdge_scaleZ_R");
			OverFill.AddMaterial(percentageMaterialis);
			PowerEdge.FindChild("gloss_R").AddMaterial(percentageMaterialis);
			PowerEdge.FindChild("overFillEdge_R").AddMaterial(percentageMaterialis);
		}

		protected override void SetPowerEdge(float health)
		{
			// Same as P1Bar, except that the edge's LocalX uses the range -66 to -584.
			PowerEdge.LocalX = health.Denorm(new FClosedRange(-66, -584));

			if (health >= 1 || health <= 0)
			{
				PowerEdge.Disable();
			}
			else
			{
				PowerEdge.Enable();
			}

			if (health <= 0.329f && health >= 0.179f)
			{
				var localZ = Normalise(Mathf.Abs(1f - health), 0.5f, 0.8f).Collar(0.5f, 1);
				PowerEdge.SetLocalScaleZ(localZ);
			}
			else if (health > 0.329f)
			{
				PowerEdge.SetLocalScaleZ(0.5f);
			}
			else if (health < 0.179f)
			{
				PowerEdge.SetLocalScaleZ(1f);
			}
		}
	}

	internal class P2OverFill : OverFillBase
	{
		public P2OverFill(IInstance instance)
		{
			FirstBar = instance.FindChild("firstBar_scaleX_R");
			LastBar = instance.FindChild("lastBar_scaleX_R");
			SecondBar = instance.FindChild("secondBar_scaleX_R");
			Triangle = instance.FindChild("triangle_scaleXZ_R");
		}
	}

	/// <summary>
	/// Holds the four overfill parts. Subclasses assign them in their constructors, and AddMaterial
	/// needs all four to be set.
	/// </summary>
	public class OverFillBase
	{
		public IInstance FirstBar
		{
			get; protected set; }

		public IInstance LastBar
		{
			get; protected set; }

		public IInstance SecondBar
		{
			get; protected set; }

		public IInstance Triangle
		{
			get; protected set; }

		public void AddMaterial(IMaterialis percentageMaterialis)
		{
			Triangle.AddMaterial(percentageMaterialis);
			SecondBar.AddMaterial(percentageMaterialis);
			LastBar.AddMaterial(percentageMaterialis);
			FirstBar.AddMaterial(percentageMaterialis);
		}
	}
}
