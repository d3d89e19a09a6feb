/*
 * Runs an opening sequence and then a menu HUD. NC chains a fly-in of YB and CC, the FoldDown
 * step, the OpenBoard step and an OTB run, then disposes the OTB and shows the menu. ShowMenu
 * tweens YB and CC to fixed YED positions and brings up the HUD. UC brings up the HUD without the
 * opening, and DC builds the VRC held in BC.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ZUB : USB
	{
		private readonly UW scene;

		private readonly HW hud;

		public ZUB(global::Dalvitro.Unity.TTT.Runtime.UW a, Func<global::Dalvitro.Unity.TTT.Runtime.HW> b)
		{
			this.scene = a;
			this.hud = b();
			this.hud.VI(null);
		}

		private static void FoldDown()
		{
			// Both fold steps call JB(0, null) on a named entry of LLD.ILD.AB.ML. FoldDown also
			// calls WB(0) on ES.MB.ZD().
			global::Dalvitro.Unity.TTT.Runtime.LLD.ILD.AB.ML["FoldDown"].JB(0f, null);
			global::Dalvitro.Unity.TTT.Runtime.ES.MB.ZD().WB(0f);
		}

		private static void FoldUp()
		{
			global::Dalvitro.Unity.TTT.Runtime.LLD.ILD.AB.ML["FoldUp"].JB(0f, null);
		}

		public void UC()
		{
			this.BC.NC();
			this.XB.JB();
			this.XB.MB(null);
			this.hud.XI();
			global::Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(this.hud.UI)).GB(new Action(global::Dalvitro.Unity.TTT.Runtime.BD.YC.IB)).FB(null);
		}

		public void NC()
		{
			SND.LB();
			GMD.JB();
			OTB otb = new OTB(this.scene, this);
			// MC steps run in order, with HB(2), HB(0.1) and HB(3.2) between the first actions.
			// otb.YC is given as Action<Action>, so it receives a callback before the step that
			// disposes the OTB and calls ShowMenu.
			global::Dalvitro.Unity.TTT.Runtime.MC.EB(new Action(this.FlyIn)).HB(2f).GB(new Action(global::Dalvitro.Unity.TTT.Runtime.ZUB.FoldDown)).HB(0.1f).GB(new Action(this.OpenBoard)).HB(3.2f).GB(new Action<Action>(otb.YC)).GB(new Action(delegate
			{
				otb.Dispose();
				this.ShowMenu();
			})).FB(null);
		}

		public override void Dispose()
		{
			// The HUD was made by this object from the factory, so it is disposed here before the
			// base cleanup.
			global::Dalvitro.Unity.TTT.Runtime.UJ.AB(this.hud);
			base.Dispose();
		}

		private void ShowMenu()
		{
			global::Dalvitro.Unity.TTT.Runtime.ES.MB.TB().WB(0f);
			this.BC.MD(1.6f, 0f, 0f);
			global::Dalvitro.Unity.TTT.Runtime.ZJ.JB(this.YB, null, global::iTween.EaseType.easeInOutQuad, null, null, new Vector3?(global::Dalvitro.Unity.TTT.Runtime.YED.DB), new float?(1.6f), null, null, null, null, global::iTween.LoopType.none, null, null);
			global::Dalvitro.Unity.TTT.Runtime.ZJ.JB(this.CC, null, global::iTween.EaseType.easeInOutQuad, null, null, new Vector3?(global::Dalvitro.Unity.TTT.Runtime.YED.EB), new float?(1.6f), null, null, null, null, global::iTween.LoopType.none, null, null);
			this.hud.XI();
			// hud.UI also receives a callback, and BD.YC.IB runs after that step, following the
			// MC.CB(1.4) start.
			global::Dalvitro.Unity.TTT.Runtime.MC.CB(1.4f).GB(new Action<Action>(this.hud.UI)).GB(new Action(global::Dalvitro.Unity.TTT.Runtime.BD.YC.IB)).FB(null);
		}

		private void OpenBoard()
		{
			global::Dalvitro.Unity.TTT.Runtime.ES.MB.JC().WB(1.3f);
			this.BC.GC(null);
		}

		private void FlyIn()
		{
			this.BC.MD(0f, 23f, 0f);
			this.BC.MD(3f, 349f, 3f);
			global::Dalvitro.Unity.TTT.Runtime.ZJ.JB(this.YB, null, global::iTween.EaseType.easeInOutQuad, null, new Vector3[]
			{
				new global::UnityEngine.Vector3(-6f, 2.5f, 2f),
				new global::UnityEngine.Vector3(-3f, 3.5f, -7f),
				new global::UnityEngine.Vector3(1.13f, 3.5f, -0.741f)
			}, null, new float?(6f), null, null, null, null, global::iTween.LoopType.none, null, null);
			global::Dalvitro.Unity.TTT.Runtime.ZJ.JB(this.CC, null, global::iTween.EaseType.easeInOutQuad, null, new Vector3[]
			{
				new global::UnityEngine.Vector3(2f, 3.7f, -1f),
				new global::UnityEngine.Vector3(1.87f, 2.81f, 4.33f)
			}, null, new float?(5f), null, null, null, null, global::iTween.LoopType.none, null, null);
		}

		protected override void DC()
		{
			this.BC = new global::Dalvitro.Unity.TTT.Runtime.VRC(new global::Dalvitro.Unity.TTT.Runtime.DTB(), true, new float?(1f), false);
			this.BC.ZB(this.AB);
			// HD is passed through LK.IB with 10 before KD attaches YB.
			this.BC.HD = global::Dalvitro.Unity.TTT.Runtime.LK.IB(this.BC.HD, 10f);
			this.BC.KD(this.YB);
		}

		public void ZC()
		{
			this.hud.YI();
		}

		private static void ApplyTweenValue(QD target, float value)
		{
			global::Dalvitro.Unity.TTT.Runtime.JPB.UB.BC = value;
		}
	}
}
