/*
 * Builds a profile for QMF.BD from the screen DPI, an IsSupported check that accepts every input,
 * and CreateProfile, which picks quality from KPD.MB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class QPD : FU
	{
		readonly KPD device;
		
		public QPD()
		{
			device = new KPD();
		}

		long GetMemoryMegabytes()
		{
			// Integer division by 2^20: 943,718,399 gives 899, which is above 600, so UX is
			// chosen.
			return device.MB() / 1048576L;
		}

		YMF CreateProfile(LMF last)
		{
			ZMF quality = (GetMemoryMegabytes() > 600L) ? ZMF.UX : ZMF.TX;
			return new TU(NMF.DX, JJF.AB(Screen.width, 1500, 1919), false, quality);
		}
		
		static int GetDpi()
		{
			return (int)Screen.dpi;
		}
		
		static bool IsSupported(LMF last)
		{
			return true;
		}
		
		public JMF BB()
		{
			int dpi = GetDpi();
			HMF handheld = this.device;
			return QMF.BD(dpi, IsSupported, this.CreateProfile, handheld);
		}
	}
}
