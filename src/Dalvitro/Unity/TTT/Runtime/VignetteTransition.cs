using System;


using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/**
	 * Fades the vignette in and out over time.
	 **/
	public sealed class VignetteTransition : IDisposable
	{
		/// <summary>
		/// Tracks the green channel as the current fade level; red drives transparency.
		/// </summary>
		readonly Material m_material;
		private WM m_fadeObject;
		
		public VignetteTransition(Material aMaterial)
		{
			m_material = aMaterial;
		}
		
		/**
		 * Fades the vignette to a specific amount.
		 * Will immediately stop any previous fade that is happening.
		 * 
		 * @param aFade fade amount 0.0f to 1.0f.
		 **/
		public void Fade(float aFade)
		{
			// The tween host is recreated if it was destroyed, so Fade works after Dispose.
			if(SD.NQ(m_fadeObject, null) || !m_fadeObject.RL)
			{
				m_fadeObject = new WM("_VignetteFader", null, null);
			}
			
			ZJ.XB(m_fadeObject, true);
			
			// A target already reached within three decimals starts no tween.
			if (GK.MB (m_material.color.g, aFade, 3))
				return;
			
			// Fade the animation to the desired amount
			ZJ.ZB(m_fadeObject, m_material.color.g, aFade, HandleEase, null, null, 0.7f, null, iTween.EaseType.linear, null);
		}

		/**
		 * Tweens the vignette color from its current values over the given time.
		 * 
		 * @param aFinalValue duration of the tween
		 */
		public void Enter (float aFinalValue)
		{
			if(SD.NQ(m_fadeObject, null) || !m_fadeObject.RL)
			{
				m_fadeObject = new WM("_VignetteFader", null, null);
			}
			
			ZJ.XB(m_fadeObject, true);

			float startValue = m_material.color.g;
			float startValueRed = m_material.color.r;
			
			// Each frame blends from the captured start colour toward the target as val runs from
			// 1 to 0.
			ZJ.ZB(m_fadeObject, 1.0f, 0.0f,
			      (obj, val) =>
			      {
			      	m_material.color = XJ.DB(XJ.CB(m_material.color, GK.CB(val, startValue)), GK.CB(val, startValueRed));
			      },
			      null, null, aFinalValue, null, iTween.EaseType.linear, null);
		}
		
		/**
		 * @sa IDisposable.Dispose
		 */
		public void Dispose ()
		{
			UJ.AB(m_fadeObject);
			m_fadeObject = null;
		}		

		private void HandleEase(QD obj, float val)
		{
			m_material.color = XJ.CB(m_material.color, val);
		}
	}
}
