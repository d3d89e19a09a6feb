/*
 * Base for an arena whose subclass builds the scene object in NC and assigns EB. The constructor
 * puts the scene onto one layer, subscribes to four message types that stop or restart EB, and
 * starts EB. Dispose undoes the subscriptions and releases EB, every material made through VC, and
 * the scene. TC tweens a multiplier that SetMultiplier passes to subclasses through OC, with PC
 * and QC as hooks around the fade. UC either sets the scene alpha at once or tweens it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class NZB : IDisposable
	{
		protected readonly VC AB;
		protected readonly QD BB;
		private readonly IList<SM> materials;
		protected XR EB;
		protected abstract QD NC();
		private float multiplier = 1f;
		protected NZB()
		{
			// AB and materials are created before the abstract NC call because a subclass NC calls
			// VC, which appends to materials. NC must also assign EB, since EB is started at the
			// end of this constructor.
			AB = new VC();
			materials = new List<SM>();
			BB = NC();
			BB.PL = BNC.EB;
			var children = BB.LL.GetComponentsInChildren<Transform>();
			foreach (var child in children)
			{
				child.gameObject.layer = WJ.EB(BNC.EB);
			}
			BD.AD.WC<RKB>(StopAmbience, null);
			BD.AD.WC<SKB>(PlayAmbience, null);
			BD.AD.WC<TJB>(StopAmbience, null);
			BD.AD.WC<UJB>(PlayAmbience, null);
			EB.WB(0f);
		}
		protected static Color SC(Single opacity)
		{
			// Maps opacity 0 to 1 onto alpha 0 to 255 on white; for example, 0.85 gives 216.75.
			return XJ.FB(255f, 255f, 255f, opacity * 255f);
		}
		public void Dispose()
		{
			UJ.AB(AB);
			BD.AD.XC<RKB>(StopAmbience);
			BD.AD.XC<SKB>(PlayAmbience);
			BD.AD.XC<TJB>(StopAmbience);
			BD.AD.XC<UJB>(PlayAmbience);
			UJ.AB(EB);
			foreach (var material in materials)
			{
				PM.AB<SM>(material);
			}
			UJ.AB(BB);
			RC();
		}
		public void TC(Single duration, Single target)
		{
			var fader = new WM("Temp.ArenaFadeTo", null, null);
			// PC runs before the tween unless GK.MB(target, 1f, 5) holds, and QC runs at
			// completion only when it does.
			if (!GK.MB(target, 1f, 5))
			{
				PC();
			}
			// The tween starts from the multiplier stored by the last SetMultiplier call, so a
			// repeated fade continues from the current value.
			ZJ.ZB(fader, multiplier, target, SetMultiplier, delegate()
			{
				fader.JM(0f);
				if (GK.MB(target, 1f, 5))
				{
					QC();
				}
			}, null, duration, null, iTween.EaseType.linear, null);
		}
		public virtual void JC(FJD data)
		{
		}
		public virtual void KC(NFB previous, NFB current)
		{
		}
		public void UC(float alpha, float duration = 0f, iTween.EaseType ease = iTween.EaseType.linear)
		{
			if (GK.MB(duration, 0f, 5))
			{
				KK.RB(BB, alpha);
				return;
			}
			ZJ.PB(BB, null, duration, null, ease, iTween.LoopType.none, Space.Self, null, alpha, null, null);
		}
		public virtual void LC(FJD data)
		{
		}
		public virtual void MC(NFB previous, NFB current)
		{
		}
		protected SM VC(Shader shader, NN texture)
		{
			var material = new TM(shader, texture, null).RB();
			materials.Add(material);
			return material;
		}
		protected virtual void OC(string property, float value)
		{
		}
		protected virtual void PC()
		{
		}
		protected virtual void QC()
		{
		}
		protected virtual void RC()
		{
		}
		private void StopAmbience(RKB message)
		{
			if (EB != null)
			{
				EB.XB();
			}
		}
		private void PlayAmbience(SKB message)
		{
			if (EB != null)
			{
				EB.WB(0f);
			}
		}
		private void StopAmbience(TJB message)
		{
			if (EB != null)
			{
				EB.XB();
			}
		}
		private void PlayAmbience(UJB message)
		{
			if (EB != null)
			{
				EB.WB(0f);
			}
		}
		private void SetMultiplier(QD target, float value)
		{
			multiplier = value;
			OC("_Multiplier", value);
		}
	}
}
