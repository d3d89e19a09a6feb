/*
 * Declares contracts only, with no implementation: read-only GEF getters and void operations, many
 * taking Action callbacks or strings. RZE, TVE, TWE, WVE and XYE also inherit LW, DW and
 * IDisposable; XEF and YCF inherit only IDisposable.
 */
using System;

namespace A
{
	/// <summary>
	/// SCF, WRE and ZRE declare the same two getters, so one class can satisfy all three with a
	/// single pair of properties.
	/// </summary>
	public interface SCF
	{
		GEF AB { get; }
		GEF BB { get; }
	}

	public interface RZE : Dalvitro.Unity.TTT.Runtime.LW, Dalvitro.Unity.TTT.Runtime.DW, IDisposable
	{
		void BJ(Action p0);

		void CM();

		void DM(int p0);
	}

	public interface TVE : Dalvitro.Unity.TTT.Runtime.LW, Dalvitro.Unity.TTT.Runtime.DW, IDisposable
	{
		void BL(Action p0, Action p1);

		void CL(string p0);

		void DL(string p0);

		void EL(Dalvitro.Unity.TTT.Runtime.UW p0, Dalvitro.Unity.TTT.Runtime.UW p1, Dalvitro.Unity.TTT.Runtime.ZX p2);

		void TK();

		void VK(string p0);

		void JJ();

		void FL(string p0);

		void HL(string p0);

		/// <summary>
		/// Takes the same parameter list as EL, so the two differ only by name.
		/// </summary>
		void IL(Dalvitro.Unity.TTT.Runtime.UW p0, Dalvitro.Unity.TTT.Runtime.UW p1, Dalvitro.Unity.TTT.Runtime.ZX p2);

		void JL();

		void KL();

		void LL(Dalvitro.Unity.TTT.Runtime.WY p0);

		void ML();
	}

	public interface TWE : Dalvitro.Unity.TTT.Runtime.LW, Dalvitro.Unity.TTT.Runtime.DW, IDisposable
	{
		/// <summary>
		/// Unlike RZE.BJ and XYE.BJ, the callback defaults to null, so callers may omit it and
		/// implementations must accept null.
		/// </summary>
		void BJ(Action p0 = null);

		void RL();

		void TL(string p0);
	}

	public interface WRE
	{
		GEF AB { get; }
		GEF BB { get; }
	}

	public interface WVE : Dalvitro.Unity.TTT.Runtime.LW, Dalvitro.Unity.TTT.Runtime.DW, IDisposable
	{
		Dalvitro.Unity.TTT.Runtime.WY GJ { get; }

		void BL(Action p0, Action p1);

		void DL(string p0);

		void EL(Dalvitro.Unity.TTT.Runtime.CAB p0);

		void TK();

		void VK(string p0);

		void JL();

		void NL();

		void AL();
	}

	public interface XEF : IDisposable
	{
		void KB(Action p0 = null);

		void LB();

		void MB();

		void NB();
	}

	public interface XYE : Dalvitro.Unity.TTT.Runtime.LW, Dalvitro.Unity.TTT.Runtime.DW, IDisposable
	{
		void BJ(Action p0);
	}

	public interface YCF : IDisposable
	{
		void EB();

		void FB(float p0);

		void GB(float p0);

		void HB();

		void IB();
	}

	public interface YEF
	{
		void OB();

		void PB();

		void QB();

		void RB();

		void SB();

		void TB();
	}

	public interface YRE
	{
		GEF AB { get; }
		GEF BB { get; }
		GEF CB { get; }
	}

	public interface ZRE
	{
		GEF AB { get; }
		GEF BB { get; }
	}
}
