/*
 * Builds a group of UI elements under a given parent from a JHC layout. EZB.AT creates the
 * container DB. A heading label, three medal sprites taken from the atlas and three score texts
 * are then created, with DB passed to each and x positions read from the thresholds. FB keeps its
 * own atlas reference obtained through RB. Dispose passes that reference to PM.AB and passes DB to
 * UJ.AB. DB is null until FB runs, so FB must be called before EB and Dispose.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class IHC : IDisposable
	{
		private readonly JHC thresholds;
		/// <summary>
		/// Holds the reference FB gets through RB, so Dispose passes this object's reference to
		/// PM.AB rather than the caller's atlas.
		/// </summary>
		private SM ownedAtlas;
		public QD DB { get; private set; }
		public IHC(JHC thresholds)
		{
			this.thresholds = thresholds;
		}
		/// <summary>
		/// Calls LM on DB with 0, so it throws if FB has not run yet.
		/// </summary>
		public void EB() => DB.LM(0f);
		public void Dispose()
		{
			PM.AB((WD<SM>)ownedAtlas);
			UJ.AB(DB);
		}
		public void FB(QD parent, SM atlas)
		{
			ownedAtlas = ((WD<SM>)atlas).RB();
			// Only the second UG component varies, and it comes from thresholds.XB, so a caller
			// moves the whole group by choosing offsetY when building JHC.
			DB = EZB.AT
			(
				UG.CB(new UG(0f, thresholds.XB)),
				22,
				3,
				parent,
				"MedalThresholdsPanel",
				1f
			);
			VD.LR
			(
				"MainLabel",
				"Game  Target  Scores:",
				XQ.AO.HB(0.6f, null),
				Color.white,
				DB,
				new QG?(UG.CB(new UG(thresholds.VB, 32f))),
				5f,
				null,
				TextAnchor.UpperLeft,
				TextAlignment.Left,
				10f,
				1f,
				default(float?),
				default(global::CCText.BoundingMode)
			);
			YL.LR
			(
				atlas.VB,
				UR.CB,
				null,
				"BronzeMedal",
				new QG?(UG.CB(new UG(thresholds.NB, 28f))),
				default(bool?),
				5f,
				DB,
				1f,
				default(YM),
				1f
			);
			YL.LR
			(
				atlas.VB,
				UR.HB,
				null,
				"SilverMedal",
				new QG?(UG.CB(new UG(thresholds.TB, 28f))),
				default(bool?),
				5f,
				DB,
				1f,
				default(YM),
				1f
			);
			YL.LR
			(
				atlas.VB,
				UR.FB,
				null,
				"GoldMedal",
				new QG?(UG.CB(new UG(thresholds.QB, 28f))),
				default(bool?),
				5f,
				DB,
				1f,
				default(YM),
				1f
			);
			// The three score texts share this font. WB is set by JHC when the gold score exceeds
			// 999: a gold of 1000 picks MC, and 999 picks NC.
			var valueFont = thresholds.WB ? XQ.AO.MC : XQ.AO.NC;
			VD.LR
			(
				"BronzeText",
				thresholds.MB,
				valueFont,
				Color.white,
				DB,
				new QG?(UG.CB(new UG(thresholds.OB, 48f))),
				5f,
				null,
				TextAnchor.MiddleLeft,
				TextAlignment.Left,
				10f,
				1f,
				default(float?),
				default(global::CCText.BoundingMode)
			);
			VD.LR
			(
				"SilverText",
				thresholds.SB,
				valueFont,
				Color.white,
				DB,
				new QG?(UG.CB(new UG(thresholds.UB, 48f))),
				5f,
				null,
				TextAnchor.MiddleLeft,
				TextAlignment.Left,
				10f,
				1f,
				default(float?),
				default(global::CCText.BoundingMode)
			);
			VD.LR
			(
				"GoldText",
				thresholds.PB,
				valueFont,
				Color.white,
				DB,
				new QG?(UG.CB(new UG(thresholds.RB, 48f))),
				5f,
				null,
				TextAnchor.MiddleLeft,
				TextAlignment.Left,
				10f,
				1f,
				default(float?),
				default(global::CCText.BoundingMode)
			);
			DB.KM(0f);
		}
	}
}
