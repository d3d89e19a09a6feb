/*
 * Pops up a "+ Ns" bonus label at a world position and animates it with iTween. It also overrides
 * BC to pass DB.QB through three YED calls in a fixed order.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class AIC : QEC
	{
		public AIC(PKC a, Action b, Action d) : base(a, b, d)
		{
		}

		protected override void BC()
		{
			YED.BC(DB.QB);
			YED.HC(DB.QB);
			YED.RC(DB.QB.ZC);
		}

		public void ZD(Int32 seconds, Vector3 position)
		{
			var text = JK.BB("+ {0}s", seconds);

			var label = VD.LR(
				"AccuracyZonesBonus",
				text,
				XQ.AO.LB(0.4f, Color.black),
				XJ.EB("16ae48"),
				null,
				QG.LB(LK.IB(position, value => value + 0.6f)),
				1.0f,
				BNC.AB,
				TextAnchor.LowerCenter,
				TextAlignment.Center);

			// The label starts at 0.4 of its YL. The ZJ.UB call below then targets 1.5 times that
			// reduced value, which is 0.6 of the original.
			label.YL *= 0.4f;

			ZJ.EB(
				label,
				0f,
				null,
				iTween.EaseType.linear,
				null,
				true,
				iTween.LoopType.none,
				null,
				0.8f,
				null,
				() =>
				{
					// This runs when the first ZJ animation completes and sets the label's JM to
					// zero.
					label.JM(0f);
				});

			ZJ.FB(
				label,
				null,
				iTween.EaseType.linear,
				true,
				null,
				null,
				0.7f,
				null,
				1.5f,
				null,
				iTween.LoopType.none,
				null);

			ZJ.UB(
				label,
				null,
				label.YL * 1.5f,
				0.7f,
				iTween.EaseType.linear,
				null);
		}
	}
}
