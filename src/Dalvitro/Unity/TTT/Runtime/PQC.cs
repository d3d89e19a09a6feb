/*
 * Pairs an OQC badge with a right-aligned numeric label under a "Reputation" root, and both call
 * the same click action. IB must run before any other member, because it creates the root, the
 * label and the view that every other member dereferences. GB shows the root and runs a 0.45 s
 * tween whose completion restores ResetLayout's positions. HB shows the root, tweens the view's x
 * over 0.5 s and tweens the label to 1.0 after a 0.8 s delay before calling onComplete. Dispose
 * releases the view and the root.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using UnityEngine;
	using CatlikeCoding.TextBox;
	using Dalvitro.Unity.TTT.DTO;
	using Dalvitro.Unity.TTT.Data.Users;
	using Dalvitro.Unity.TTT.Data.Users.Reputations;
	using Dalvitro.Unity.TTT.Serializer;

	public sealed class PQC : IDisposable
	{
		private readonly Action m_onClick;
		private KI m_root;
		private VD m_label;
		private OQC m_view;

		public PQC(Action onClick)
		{
			this.m_onClick = onClick;
		}

		public float EB { set { this.m_view.LT = value; } }

		public float FB
		{
			// With the "###,###,###" format, 12345.6 becomes "12,346", and zero gives an empty
			// string because every digit placeholder is optional.
			set { this.m_label.PR = value.ToString("###,###,###"); }
		}

		public void GB()
		{
			ZJ.XB(this.m_root, true);
			JI.QB(this.m_root,
				null,
				iTween.EaseType.linear,
				null,
				null,
				0.45f,
				null,
				WG.BB(WG.BB(75f)),
				null,
				iTween.LoopType.none,
				() =>
				{
					// The layout is reset only after the tween finishes, so later calls start from
					// the same positions.
					this.ResetLayout();
				});
		}

		public void HB(Action onComplete)
		{
			ZJ.XB(this.m_root, true);

			ZJ.JB(this.m_view, 0.0f,
				easetype: iTween.EaseType.easeOutQuad,
				time: 0.5f,
				x: WNF.OB - (float)VG.BB(VG.BB(12f)),
				oncomplete: null);

			ZJ.EB(this.m_label, 1.0f,
				easetype: iTween.EaseType.linear,
				tweenTime: 0.5f,
				checkActive: true,
				looptype: iTween.LoopType.none,
				namePath: null,
				delay: 0.8f,
				onCompleteDelegate: null,
				onComplete: onComplete);
		}

		public void Dispose()
		{
			UJ.AB(this.m_view);
			UJ.AB(this.m_root);
		}

		public void IB()
		{
			this.m_root = new KI("Reputation");
			this.CreateLabel();
			this.m_view = OQC.JT(this.m_root, this.m_onClick);
			this.ResetLayout();
		}

		public void JB()
		{
			this.m_view.NT();
		}

		public void KB()
		{
			this.m_view.PT();
		}

		private void CreateLabel()
		{
			this.m_label = VD.LR(
				"ReputationLabel",
				string.Empty,
				XQ.AO.RC,
				null,
				this.m_root,
				null,
				0.0f,
				null,
				TextAnchor.LowerRight,
				TextAlignment.Right,
				4.5f,
				1.0f);
			// The label gets the same click action as the badge, so either one can be tapped.
			JI.JB(this.m_label, this.m_onClick);

			var bc = this.m_label.LL.GetComponent<BoxCollider>();
			// The label is anchored lower right, so its collider is shifted left and up to cover
			// the text area.
			bc.center = new Vector3(-2.20f, 0.4f, 0f);
			bc.size = new Vector3(5.0f, 1.3f, 0.0f);
		}

		private void ResetLayout()
		{
			this.m_root.FM = 0.0f;

			// The label is set to 0.0 without a tween, which undoes HB's fade to 1.0.
			ZJ.VB(this.m_label, 0.0f, false);
			this.m_label.VL = new Vector3(
				WNF.OB - (float)VG.BB(VG.BB(124f)),
				WNF.NB - (float)WG.BB(WG.BB(12f)),
				11.0f);

			this.m_view.VL = new Vector3(
				WNF.OB + (float)VG.BB(VG.BB(116f)),
				WNF.NB - (float)WG.BB(WG.BB(12f)),
				11.0f);
		}
	}
}
