/*
 * Builds one bat model from the definition for its number, then puts new handle and rubber meshes
 * on the named child parts and hides the skin part. A flipped bat also gets a lock shell. The
 * bat's DNC controller receives the number and the rotation source. HB enables the controller and
 * tweens the bat in, and IB disables it and tweens the bat out. Dispose releases the bat and both
 * meshes.
 */
using System;
using Dalvitro.Collections;
using Dalvitro.Runtime;
using Lanrimex.Unity;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class STC : IDisposable
	{
		public STC(int a_number, bool a_flipped, QD a_parent, Func<float> a_getExternalRotations, WJ a_skin)
		{
			var defs = XQ.SO.FB(a_number);

			var rubber_mat = a_flipped ? XQ.BP.JB : XQ.BP.LB;

			string name = "Bat" + a_number;
			this.bat = defs.BB(null, null, null, a_skin, name, a_parent, null, true);
			this.number = a_number;
			this.bat.QL = new Vector3(0.838f, 5f, 0f);

			KK.LB(this.bat, 0.82f, 0.82f, 0.82f);
			KK.PB(this.bat, 0f, 270f, 180f);

			this.controller = this.bat.IM<DNC>();

			this.handleMesh = new TM(rubber_mat, XQ.WQ.NP.AB(a_number), null).RB();
			// The lock shadow material in AttachLock gets render queue ABC.FB + 1, one above the
			// value given to both meshes here.
			this.handleMesh.AC = ABC.FB;

			this.rubberMesh = new TM(rubber_mat, XQ.WQ.NP.BB(a_number), null).RB();
			this.rubberMesh.AC = ABC.FB;

			// The child part names are 1-based and two digits wide. Number 0 looks up
			// bat01_handle, bat01_rubber and bat01_skin.
			float bat_number = a_number + 1;

			var handle = RK.HB(this.bat, JK.BB("bat{0:00}_handle", new object[] { bat_number }));
			var rubber = RK.HB(this.bat, JK.BB("bat{0:00}_rubber", new object[] { bat_number }));
			var skin = RK.HB(this.bat, JK.BB("bat{0:00}_skin", new object[] { bat_number }));
			RK.DB(handle, this.handleMesh);
			RK.DB(rubber, this.rubberMesh);
			skin.KM(0f);

			if (a_flipped)
			{
				this.AttachLock(a_skin);
			}
			this.controller.GP = a_number;
			this.controller.FP = a_getExternalRotations;
			RK.JB(this.bat, LLD.HLD.EB);
		}
		public void HB(Action a_onComplete)
		{
			this.controller.EK();
			// The delay grows by 0.125 seconds per number, so bat 0 starts at once and bat 3 after
			// 0.375 seconds. The controller's HP runs before a_onComplete.
			ZJ.JB(this.bat, new float?(0.125f * this.number), iTween.EaseType.easeOutQuad, new bool?(true), null, null, new float?(0.3f), null, new float?(0f), null, null, iTween.LoopType.none, delegate
			{
				this.controller.HP();
				a_onComplete();
			}, null);
		}
		public void IB(int a_click_order, Action a_onComplete)
		{
			this.controller.DK();
			// The tween is delayed 0.05 seconds per click order, so an order of 2 waits 0.1
			// seconds. The controller is disabled first, so it stops turning the bat during the
			// exit.
			ZJ.JB(ZJ.XB(this.bat, true), new float?(0.05f * a_click_order), iTween.EaseType.easeInQuad, new bool?(true), null, null, new float?(0.2f), null, new float?(5f), null, null, iTween.LoopType.none, a_onComplete, null);
		}
		public void Dispose()
		{
			UJ.AB(this.bat);
			PM.AB<SM>(this.handleMesh);
			PM.AB<SM>(this.rubberMesh);
		}
		/// <summary>
		/// Only flipped bats reach this. The shell is created under the bat, and its LOCK and
		/// SHADOW parts take the same skin as the bat.
		/// </summary>
		void AttachLock(WJ a_skin)
		{
			var shell = XQ.YO.WO.AB.BB(null, null, null, null, null, this.bat, null, false);
			shell.QL = new Vector3(0.092f, -0.189f, -0.012f);
			shell.RL = LK.KB(new Vector3(359f, 270f, 180f));
			RK.HB(shell, "LOCK").PL = a_skin;
			RK.HB(shell, "SHADOW").PL = a_skin;
			RK.HB(shell, "SHADOW").LL.GetComponent<MeshRenderer>().sharedMaterial.renderQueue = ABC.FB + 1;
		}

		static float scale;
		
		static int limit;
		
		readonly DNC controller;
		readonly SM handleMesh;
		readonly int number;
		readonly QD bat;
		readonly SM rubberMesh;
    }
}
