/*
 * Turns its object about its local vertical axis, easing the current angle toward 1.4 times the LP
 * value each frame with a 0.7 second smoothing time. On destruction it starts a 1.5 second tween
 * on LLD.HLD.FB, unless SD.HR reports that target against null.
 */
using UnityEngine;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Shop;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class QTC : MonoBehaviour
	{
		public float LP
		{
			get
			{
				return this.spin;
			}
			set
			{
				this.spin = value;
			}
		}
		/// <summary>
		/// Disabling the component stops Update, so the angle holds where it is until EK enables it
		/// again.
		/// </summary>
		public void DK()
		{
			this.enabled = false;
		}
		public void EK()
		{
			this.enabled = true;
		}
		public void OnDestroy()
		{
			WLD target = LLD.HLD.FB;
			if (SD.HR(target, null))
			{
				return;
			}
			ZJ.SB(target, new float?(0.6f), iTween.EaseType.easeOutQuad, new bool?(true), iTween.LoopType.none, new float?(1.5f), null, new float?(0f), new float?(0f), new float?(0f), null);
		}
		public void Update()
		{
			// SmoothDamp carries angularVelocity from frame to frame. With LP at 100 the angle
			// eases toward 140 and settles there instead of jumping.
			this.currentAngle = Mathf.SmoothDamp(this.currentAngle, this.LP * 1.4f, ref this.angularVelocity, 0.7f);
			this.transform.localRotation = Quaternion.Euler(base.transform.localEulerAngles.x, this.currentAngle, base.transform.localEulerAngles.z);
		}
		private static float factor;
		public QTC(){}
		private float angularVelocity;
		private float currentAngle;
		private float spin;
	}
}
