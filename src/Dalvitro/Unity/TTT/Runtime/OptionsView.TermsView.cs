/*
 * Holds an action and a label that FB builds from XQ.SO.LO.BB, passes with a fresh TM material and
 * AWARDS_txt to RK.DB, and parents under the given node. Every other method uses label or
 * material, so FB must run first. GB and IB swap the material's shader between XQ.BP.JB and
 * XQ.BP.LB, the shader the material is created with.
 */
using System;
using UnityEngine;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Frontend;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SCB: UT, IDisposable
	{
		private QD label;
		private SM material;
		private Action action;

		public SCB(Action onAction)
		{
			DB=onAction;
		}
		
		public void Dispose()
		{
			UJ.AB(material);
			UJ.AB(label);
		}
		
		public void EB()
		{
			label.ML.DB.JB(0.0F, null);
		}
		
		public void FB(QD parent)
		{
			material = new TM(XQ.BP.LB, XQ.WQ.QP.MG, null).RB();
			label = XQ.SO.LO.BB.BB(new Vector3(0.0F, 0.0F, 0.0F), null, null, null, null, null, null, false);
			RK.DB(label, material, "AWARDS_txt");
			label.UL=parent;
		}
		
		public void GB()
		{
			material.VB.shader = XQ.BP.JB;
		}
		
		public void HB()
		{
			label.ML.DB.IB();
		}
		
		public void IB()
		{
			material.VB.shader = XQ.BP.LB;
		}
		
		public Action DB
		{
			get { return action; }
			private set { action = value; }
		}
		
		public void JB()
		{
			label.ML.DB.HB(0.0F);
		}
	}
}
