/*
 * Groups four RXE name chips (upper, mid-upper, mid-lower, lower) and three base objects under one
 * parent, and passes display calls on to every chip. VB hands each chip its entry of a WYE.VYE
 * state, and when the lower entry's EB is set it switches to the yellow base. WB later releases
 * all chips, and if the lower entry's DB was set it switches to the unlit base. At each of these
 * steps exactly one base receives SM(0) while the other two receive RM(0), starting with the lit
 * base.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using UnityEngine;
	using System;

	public sealed class SXE : IDisposable
	{
		private readonly OD litBase;
		private readonly OD unlitBase;
		private readonly OD yellowBase;
		private bool lowerChipDims;
		private Vector3 positionOffset;
		private RXE lowerChip;
		private RXE midLowerChip;
		private RXE midUpperChip;
		private RXE upperChip;

		/// <summary>
		/// 位置補正
		/// </summary>
		public Vector3 OB
		{
			get
			{
				return this.positionOffset;
			}
			private set
			{
				this.positionOffset = value;
			}
		}

		/// <summary>
		/// PlayerNameChip1
		/// </summary>
		public RXE PB
		{
			get
			{
				return this.lowerChip;
			}
			private set
			{
				this.lowerChip = value;
			}
		}

		/// <summary>
		/// PlayerNameChip2
		/// </summary>
		public RXE QB
		{
			get
			{
				return this.midLowerChip;
			}
			private set
			{
				this.midLowerChip = value;
			}
		}

		/// <summary>
		/// PlayerNameChip3
		/// </summary>
		public RXE RB
		{
			get
			{
				return this.midUpperChip;
			}
			private set
			{
				this.midUpperChip = value;
			}
		}

		/// <summary>
		/// PlayerNameChip4
		/// </summary>
		public RXE SB
		{
			get
			{
				return this.upperChip;
			}
			private set
			{
				this.upperChip = value;
			}
		}

		private SXE(OD parent, HM dimmedMaterial, HM highlightMaterial)
		{
			this.litBase = FK.HB(parent, "BASE_LIT");
			this.unlitBase = FK.HB(parent, "BASE_UNLIT");
			this.yellowBase = FK.HB(parent, "BASE_YELLOW");
			this.litBase.SM(0f);
			this.unlitBase.RM(0f);
			this.yellowBase.RM(0f);
			// The suffix selects the child objects each RXE uses. SB is the upper chip and PB the
			// lower one.
			this.SB = new RXE(parent, "UPPER", dimmedMaterial, highlightMaterial);
			this.RB = new RXE(parent, "MIDUPPER", dimmedMaterial, highlightMaterial);
			this.QB = new RXE(parent, "MIDLOWER", dimmedMaterial, highlightMaterial);
			this.PB = new RXE(parent, "LOWER", dimmedMaterial, highlightMaterial);
			// NB replaces this value after construction through its object initializer. Its
			// factory helpers add 500 and subtract 100, just like the base helpers used here.
			this.OB = parent.CM.IB(new Func<float, float>(SXE.AddBaseOffset)).JB(new Func<float, float>(SXE.SubtractBaseOffset));
		}

		public static SXE NB(OD parent, HM dimmedMaterial, HM highlightMaterial)
		{
			return new SXE(parent, dimmedMaterial, highlightMaterial)
			{
				OB = parent.CM.IB(new Func<float, float>(SXE.AddFactoryOffset)).JB(new Func<float, float>(SXE.SubtractFactoryOffset))
			};
		}

		/// <summary>
		/// 配置する
		/// </summary>
		public void TB()
		{
			this.PB.GB();
			this.QB.GB();
			this.RB.GB();
			this.SB.GB();
		}

		public void Dispose()
		{
			this.PB.AB();
			this.QB.AB();
			this.RB.AB();
			this.SB.AB();
		}

		public void UB()
		{
			this.PB.HB();
			this.QB.HB();
			this.RB.HB();
			this.SB.HB();
		}

		public void VB(WYE.VYE state)
		{
			// Reads entries 0 to 3 of state.BB, from upper to lower, so it must hold at least
			// four. Only entry 3, the lower chip, decides the base switch, both here and in WB.
			this.SB.JB(state.BB[0]);
			this.RB.JB(state.BB[1]);
			this.QB.JB(state.BB[2]);
			this.PB.JB(state.BB[3]);
			this.lowerChipDims = state.BB[3].DB;
			if (state.BB[3].EB)
			{
				this.litBase.RM(0f);
				this.unlitBase.RM(0f);
				this.yellowBase.SM(0f);
			}
		}

		/// <summary>
		/// プレイヤーネームチップ1つ解除する
		/// </summary>
		public void WB()
		{
			this.SB.IB();
			this.RB.IB();
			this.QB.IB();
			this.PB.IB();
			if (this.lowerChipDims)
			{
				this.litBase.RM(0f);
				this.yellowBase.RM(0f);
				this.unlitBase.SM(0f);
			}
		}

		private static float AddFactoryOffset(float value)
		{
			return value + 500f;
		}

		private static float SubtractFactoryOffset(float value)
		{
			return value - 100f;
		}

		private static float AddBaseOffset(float value)
		{
			return value + 500f;
		}

		private static float SubtractBaseOffset(float value)
		{
			return value - 100f;
		}
	}
}
