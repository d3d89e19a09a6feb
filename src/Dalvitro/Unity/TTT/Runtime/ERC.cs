/*
 * Shows a dialog that lists the trophies won, set up and played in phases that must run in order.
 * RB loads two atlases and builds the panel, title, boost, reputation, continue button, overlay
 * and one row per summary entry, then calls onReady. PB creates the dimmer and passes root to
 * JI.QB with easeOutQuad. QB does the reverse with easeInQuad toward WNF.NB. The nested DRC rows
 * share static mesh and material state, which RB sets through NB before any row exists.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public sealed class ERC : IDisposable
	{
		/// <summary>
		/// Supplies both the texts and the layout values (VB, WB, ZB, UB) that RB and PB read.
		/// </summary>
		private readonly ARC summary;

		private readonly Action onContinue;

		private readonly Action onDismiss;

		/// <summary>
		/// Assigned in PB, not in RB, so QB and Dispose depend on PB having run.
		/// </summary>
		private EMD.DMD dimmer;

		private KI root;

		/// <summary>
		/// Stays null until RB fills it with one row per summary.YB entry.
		/// </summary>
		private List<ERC.DRC> rows;

		private SM trophyAtlas;

		private SM dialogAtlas;

		private OT overlay;

		/// <summary>
		/// Only stores its arguments; nothing is built until RB runs.
		/// </summary>
		public ERC(ARC summary, Action onContinue, Action onDismiss)
		{
			this.summary = summary;
			this.onContinue = onContinue;
			this.onDismiss = onDismiss;
		}

		/// <summary>
		/// RB calls this and CreateReputation with the same y, summary.ZB. Both texts sit 28 below
		/// that y, which keeps the two lines level.
		/// </summary>
		private static void CreateBoost(QD parent, SM atlas, float y, string text)
		{
			YL graphic = YL.LR(atlas.VB, WR.AB, (WJ)null, "BoostGraphic", UG.CB(new UG(34f, y)), default(bool?), 5f, parent, 1f, default(YM), 1f);
			graphic.YL *= 0.85f;
			UYB font = XQ.AO.QB(0.5f, default(Color?));
			VD.LR("BoostText", text, (XD)font, Color.white, parent, UG.CB(new UG(108f, y + 28f)), 5f, (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 5f, 1f, default(float?), default(CCText.BoundingMode));
		}

		/// <summary>
		/// The button sits at x 468, and JI.KB links it to onClick, which RB passes as onContinue.
		/// </summary>
		private static void CreateContinueButton(QD parent, float y, Action onClick)
		{
			VYB style = XQ.AO.WN.HD;
			TD button = RND.LR("ContinueButton", "continue", style, UG.CB(new UG(468f, y)), parent, 5f, 1f, default(YM));
			JI.KB(button, onClick);
		}

		/// <summary>
		/// The panel sits at its parent's origin. Its height comes from the caller, and RB passes
		/// summary.WB.
		/// </summary>
		private static EZB CreatePanel(QD parent, int height)
		{
			QG position = UG.CB(new UG(0f, 0f));
			return EZB.ZS(position, 23, height, parent, "Panel", 1f);
		}

		private static void CreateReputation(QD parent, SM atlas, float y, string text)
		{
			YL.LR(atlas.VB, WR.CB, (WJ)null, "ReputationGraphic", UG.CB(new UG(215f, y + 23f)), default(bool?), 5f, parent, 1f, default(YM), 1f);
			UYB font = XQ.AO.QB(0.5f, default(Color?));
			VD.LR("ReputationText", text, (XD)font, Color.white, parent, UG.CB(new UG(315f, y + 28f)), 5f, (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 5f, 1f, default(float?), default(CCText.BoundingMode));
		}

		/// <summary>
		/// The x positions come from the caller; RB passes 130 for the graphic and 250 for the
		/// text. The graphic sits at y 28 and the text at y 40.
		/// </summary>
		private static void CreateTitle(QD parent, SM atlas, string title, float graphicX, float textX)
		{
			YL.LR(atlas.VB, WR.DB, (WJ)null, "TitleGraphic", UG.CB(new UG(graphicX, 28f)), default(bool?), 2f, parent, 1f, default(YM), 1f);
			VD.LR("TitleText", title, (XD)XQ.AO.OB(0.5f, default(Color?)), Color.white, parent, UG.CB(new UG(textX, 40f)), 2f, (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 15f, 1f, default(float?), default(CCText.BoundingMode));
		}

		/// <summary>
		/// Must follow RB, which creates root and overlay. onComplete is handed to the tween rather
		/// than called here.
		/// </summary>
		public void PB(Action onComplete)
		{
			this.dimmer = EMD.BB(0f, 0.4f, 0.8f, 50f, null, null);
			float? duration = 0.4f;
			float? targetY = OG.BB(OG.BB((float)this.summary.VB));
			JI.QB(this.root, default(float?), iTween.EaseType.easeOutQuad, default(bool?), default(Vector2?), duration, default(float?), targetY, (string)null, iTween.LoopType.none, onComplete, (Action)null);
			this.overlay.CB();
			ES.MB.GD().WB(0f);
			ES.MB.GE().WB(0.5f);
		}

		/// <summary>
		/// dimmer.CB gets the same 0.4 value as the tween duration. The target Y comes from WNF.NB,
		/// not from the summary.
		/// </summary>
		public void QB(Action onComplete)
		{
			this.dimmer.CB(0f, 0.4f);
			ES.MB.FD().WB(0f);
			this.overlay.DB();
			float? duration = 0.4f;
			float? targetY = (float)WNF.NB;
			JI.QB(this.root, default(float?), iTween.EaseType.easeInQuad, default(bool?), default(Vector2?), duration, default(float?), targetY, (string)null, iTween.LoopType.none, onComplete, (Action)null);
		}

		/// <summary>
		/// rows is dereferenced directly, so RB must have run before Dispose is called.
		/// </summary>
		public void Dispose()
		{
			PM.AB(this.trophyAtlas);
			PM.AB(this.dialogAtlas);
			this.rows.ForEach(row => UJ.AB(row));
			UJ.AB(this.root);
			UJ.AB(this.overlay);
			UJ.AB(this.dimmer);
		}

		public void RB(Action onReady)
		{
			// trophyAtlas's VB becomes the shared row material through DRC.NB, while dialogAtlas
			// supplies the title, boost and reputation graphics.
			this.trophyAtlas = new TM(XQ.BP.AB, XQ.WQ.FP.WD, (string)null).RB();
			this.dialogAtlas = new TM(XQ.BP.BB, XQ.WQ.FP.XD, (string)null).RB();
			this.root = new KI("TrophiesWonDialog", default(YK?), MG.CB(new MG(66f, this.summary.VB)), (QD)null, (WJ)null, 51f);
			EZB panel = ERC.CreatePanel(this.root, this.summary.WB);
			ERC.CreateTitle(panel, this.dialogAtlas, this.summary.AC, 130f, 250f);
			ERC.CreateBoost(panel, this.dialogAtlas, this.summary.ZB, this.summary.TB);
			ERC.CreateReputation(panel, this.dialogAtlas, this.summary.ZB, this.summary.XB);
			ERC.CreateContinueButton(panel, this.summary.UB, this.onContinue);
			this.overlay = OD.DB<OT>();
			this.overlay.EB(panel, this.onDismiss);
			// NB must run before any DRC is constructed, because each row's background reads the
			// static mesh, size and material that NB sets.
			ERC.DRC.NB(this.trophyAtlas.VB);
			this.rows = new List<ERC.DRC>();
			for (int i = 0; i < this.summary.YB.Length; i++)
			{
				this.rows.Add(new ERC.DRC(panel, this.summary.YB[i], i));
			}
			// Runs after every child has been added to the panel and takes the negated
			// panel.UM.CB.
			this.root.FM = -panel.UM.CB;
			// onReady is called synchronously at the end of RB.
			onReady.Invoke();
		}

		/// <summary>
		/// One trophy row inside the panel. Unlike CRC, its texts and icon are fixed at
		/// construction from a single ZQC entry.
		/// </summary>
		public sealed class DRC : IDisposable
		{
			private static Material sharedMaterial;

			private static Mesh sharedMesh;

			private static EI rowSize;

			private static YK textureSize;

			private readonly YL background;

			private readonly KI root;

			private readonly VD mainLabel;

			private readonly ARC.ZQC trophy;

			private readonly VD subLabel;

			public DRC(QD parent, ARC.ZQC trophy, int index)
			{
				this.trophy = trophy;
				// Rows start at y 100 and step by 40, the row height, so index 2 lands at 100 + 2
				// * 40 = 180.
				this.root = new KI("TrophyRowView", default(YK?), UG.CB(new UG(18f, (float)(100 + (index * 40)))), parent, (WJ)null, 0f);
				this.background = ERC.DRC.CreateBackground(this.root);
				this.mainLabel = ERC.DRC.CreateMainLabel(this.root, trophy.GB);
				this.subLabel = ERC.DRC.CreateSubLabel(this.root, trophy.HB);
				this.ApplyIcon();
			}

			private static YL CreateBackground(QD parent)
			{
				QG? position = UG.CB(new UG(0f, 0f));
				return YL.LR(sharedMaterial, sharedMesh, EI.CB(rowSize), (WJ)null, "Background", position, 4f, parent, 1f, 1f);
			}

			/// <summary>
			/// Uses the same four-cell layout as CRC.CreateMesh: widths 56, 396, 316 and 14, all 40
			/// high.
			/// </summary>
			private static Mesh CreateMesh()
			{
				YK size = EI.CB(rowSize);
				RH[][] rows = new RH[1][];
				RH[] cells = new RH[4];
				cells[0] = new RH(XG.EB(new XG(0f, 0f, 56f, 40f)), VR.AB.IB, true);
				cells[1] = new RH(XG.EB(new XG(56f, 0f, 396f, 40f)), VR.HB.IB, true);
				cells[2] = new RH(XG.EB(new XG(452f, 0f, 316f, 40f)), VR.HB.IB, true);
				cells[3] = new RH(XG.EB(new XG(768f, 0f, 14f, 40f)), VR.EB.IB, true);
				rows[0] = cells;
				return WH.AB(size, textureSize, default(YM), rows);
			}

			private static VD CreateMainLabel(QD parent, string text)
			{
				QG? position = UG.CB(new UG(64f, 6f));
				XD font = XQ.AO.OC;
				return VD.LR("MainLabel", text, font, default(Color?), parent, position, 5f, (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 16.5f, 1f, default(float?), default(CCText.BoundingMode));
			}

			private static VD CreateSubLabel(QD parent, string text)
			{
				QG? position = UG.CB(new UG(430f, 8f));
				XD font = XQ.AO.KC;
				return VD.LR("SubLabel", text, font, default(Color?), parent, position, 5f, (WJ)null, TextAnchor.UpperLeft, TextAlignment.Left, 15f, 1f, default(float?), default(CCText.BoundingMode));
			}

			/// <summary>
			/// The material is stored as given, with no shader check or copy. rowSize and
			/// textureSize are set before CreateMesh reads them.
			/// </summary>
			public static void NB(Material material)
			{
				rowSize = new EI(796f, 40f);
				textureSize = JI.UB(material);
				sharedMesh = ERC.DRC.CreateMesh();
				sharedMaterial = material;
			}

			public void Dispose()
			{
				UnityEngine.Object.Destroy(sharedMesh);
				UJ.AB(this.background);
				UJ.AB(this.mainLabel);
				UJ.AB(this.subLabel);
				UJ.AB(this.root);
			}

			/// <summary>
			/// Reading MeshFilter.mesh gives this row its own mesh instance. Because uv is a copy,
			/// the entries 0, 1, 8 and 9, taken from a BI built from trophy.FB, only apply once the
			/// array is written back.
			/// </summary>
			private void ApplyIcon()
			{
				Vector2[] uv = this.background.LL.GetComponent<MeshFilter>().mesh.uv;
				Mesh mesh = this.background.LL.GetComponent<MeshFilter>().mesh;
				BI icon = new BI(textureSize, this.trophy.FB);
				uv[0] = icon.FB;
				uv[1] = icon.HB;
				uv[8] = icon.EB;
				uv[9] = icon.GB;
				mesh.uv = uv;
			}
		}
	}
}
