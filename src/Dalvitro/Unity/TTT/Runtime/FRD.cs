/*
 * Holds a KNF and two EAC values: EB is built from the profile given to the constructor, FB stays
 * null until GB is called, and Dispose disposes only DB.
 */
using System;
using Dalvitro.Unity;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class FRD : IDisposable
	{
		public FRD(WX profile)
		{
			DB = new KNF();
			EB = EAC.IB(profile);
		}

		public KNF DB { get; private set; }

		public EAC EB { get; private set; }

		public EAC FB { get; private set; }

		public void Dispose()
		{
			DB.Dispose();
		}

		public void GB(WX profile)
		{
			FB = EAC.IB(profile);
		}
	}
}
