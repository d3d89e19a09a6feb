/*
 * Declares the shared contracts, enums and delegates of this runtime; there is no behaviour here,
 * only the member shapes that implementing classes must supply. Several contracts hand out others:
 * BHB.LB and EWB.OB return FHB, MTC.AB returns OTC, UAB.KC returns ZAB, and UAB.JC returns VAB or
 * XAB. Many of them also extend IDisposable, so implementations fit in using blocks.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using System.Collections.Generic;
	
	// [========================================================================================]
	//		Interfaces
	// [========================================================================================]
	
	public interface ISB
	{
		float LB { get; set;}
		bool MB { get; set;}
		float NB { get; set;}
		float OB { get; set;}
		UnityEngine.Vector2 PB { get; set;}
		float QB { get; set;}
		void RB();	
	}
	
	public interface CCD
	{
		int CB 
		{
			get;
		}

		int DB
		{
			get;
		}
	}

    public interface BGD
    {
        IList<XCD> VJ { get; }
        
        void WJ(VJD p0);
        void XJ();
        void YJ();
        void ZJ();
    }

    public interface XCD
    {
        void WB(VJD p0);
        void XB();
        /// <summary>
        /// The default of 0 is compiled into each caller, so changing it here affects callers only
        /// after they are recompiled.
        /// </summary>
        void YB(float p0 = 0);
        void ZB();
        void AC(VJD p0);

        void BC();
        void CC(VJD p0);	
    }

    /// <summary>
    /// KJD, WFC and MHD have the same parameterless void shape, yet each is a distinct type, and
    /// one cannot be assigned to another without wrapping it.
    /// </summary>
    public delegate void KJD();

    /// <summary>
    /// default(KZB) is AB, the member with value 0.
    /// </summary>
    public enum KZB
    {
        AB,
        BB,
        CB
    }

    public interface BHB
    {
        FHB LB();
    }

    /// <summary>
    /// FHB reaches DHB both directly and through EHB, but C# merges the two, so an implementation
    /// supplies MC only once.
    /// </summary>
    public interface FHB : EHB, DHB
    {
        bool SC { get; set;}
        NXC TC { get; set;}
    }

    /// <summary>
    /// default(NXC) is Any, because it is the first member and has value 0.
    /// </summary>
    public enum NXC
    {
        Any,
        Centre,
        Left,
        Right
    }

    public interface DHB
    {
        HJB MC();
    }

	public interface EHB : DHB
	{
		/// <summary>
		/// Both values are nullable, so callers must check HasValue before they read Value.
		/// </summary>
		float ? NC { get; }
		UnityEngine.Vector3? OC { get; }
		TWB PC(MZC p0, UnityEngine.Vector3 p1);
		YWB QC(int p0);
		UnityEngine.Vector3 RC(UnityEngine.Vector3 p0, int p1, GYC p2, MZC p3);
	}
	
	public interface WED : VED
	{
		int UB { get; }
		WYC VB { get; }
		int WB { get; }
		float XB { get; }
		Func<XIC> YB { get; }
	}
	
	public delegate void WFC();

	public enum XMC
	{
		AB,
		BB,
		CB,
		DB
	}
		
	/// <summary>
	/// UAB.KC uses the same QHF constraint on A, so the ZAB it returns always fits this constraint.
	/// </summary>
	public interface ZAB<A> where A : QHF
	{
		ABB<A> DB(RHF p0);
		BBB<A> EB(float p0, Action p1);
	}

	public enum VGC
	{
		AB,
		BB,
		CB,
		DB,
		EB
	}

	public interface OTC : EWB
	{
		WTC PB(TXC p0);
	}

	public interface MTC
	{
		OTC AB();
	}
	
	public interface EWB
	{
		bool LB { get;}
		UnityEngine.Vector3 MB(UnityEngine.Vector3 p0);
		bool NB(MZC p0);
		FHB OB(OXC p0, MZC p1, GYC p2);
	}

	/// <summary>
	/// The explicit assignment gives AB = 0, BB = 2, CB = 3 and DB = 4, so no member has value 1
	/// and casting the integer 1 gives an unnamed value.
	/// </summary>
	public enum HOB
	{
		AB,
		BB = 2,
		CB,
		DB
	}

	public delegate void MHD();

	/// <summary>
	/// The members run from 0 to 11 in declared order, so inserting or reordering a member shifts
	/// the number of every later one wherever these are stored or cast as integers.
	/// </summary>
	public enum PLD
	{
		KutoStatic,
		KutoClub,
		KutoNational,
		KutoInternational,
		KutoWorld,
		KutoGold,
		KutoWin,
		KutoLose,
		KutoFightLeft,
		KutoFightRight,
		KutoQuitLeft,
		KutoQuitRight
	}
		
	public interface QAC
	{
		int FC { get;}
		JBC[] GC { get;}
		int HC { get;}
		Func<NN> IC { get;}
		int JC { get;}
		string KC { get;}
		string LC { get;}
	}

	public interface UGB : TGB, IDisposable
	{
		/// <summary>
		/// Through the interface, outside code can only subscribe and unsubscribe; only the
		/// implementing class can raise the event.
		/// </summary>
		event Action<int> TB;
		void CC(int p0);
		void DC();
		
		void EC(int p0);
		OMB UB { get;}
		int VB { get; set;}
		float WB { get; set;}
		YYB XB { get;}
		XMB YB { get;}
		WZ ZB { get;}
		int AC { get;}
		RNB BC { get;}
	}

	public interface TGB
	{
		int SB { get; set;}
	}

	public enum HZC
	{
		AB,
		BB,
		CB,
		DB
	}
	
	public interface UAB : IDisposable
	{	
		uint BC { get; set;}
		
		bool CC { get;}
		float DC { get;}
				
		void EC(JZ p0, float p1, Action p2 = null, Action p3 = null);
		void FC();
		void GC();
		/// <summary>
		/// A null argument is a separate case from any uint value, so implementations can tell an
		/// omitted value from zero.
		/// </summary>
		void HC(uint? p0 = null);
		ABB<A> IC<A>(Action<A> p0 = null) where A : JZ;
		VAB JC(RHF p0);
		/// <summary>
		/// The overload is chosen at compile time from the argument's static type, not its runtime
		/// type.
		/// </summary>
		XAB JC(JZ p0);
		ZAB<A> KC<A>(Action<A> p0 = null) where A : QHF;
		void LC();
		void MC();
		void NC(Action<JHF> p0, Action p1 = null, TC p2 = null);
		void OC<A>(A p0) where A : QHF;
		void OC<A>(A p0, Action p1) where A : QHF;
		void PC<A>(A p0, Action p1 = null, Action p2 = null, Action p3 = null) where A : RHF;
		void PC<A>(A p0, Action<RHF> p1 = null, Action<RHF> p2 = null, Action<RHF> p3 = null) where A : RHF;
		void QC<A>(Action<A> p0, TC p1) where A : QHF;
		
		void RC(Action<UAB> p0, TC p1);
		void SC(Action<QHF[]> p0, TC p1);
		void TC(Action<UAB> p0, TC p1);
		void UC(Action<UAB> p0, TC p1);
		
		UC VC<A>(A p0, float p1, Action p2, Action p3 = null, bool p4 = false) where A : JZ;
		void WC<A>(Action<A> p0) where A : QHF;
		void XC(Action<UAB> p0);
		void YC(Action<QHF[]> p0);
		void ZC(Action<UAB> p0);		
		void AD(Action<UAB> p0);
	}
		
	public interface OBB : IDisposable
	{
		void IE(UQC p0, Action p1);
		void JE();
		
		void KE(Action p0);
		JUD HE();
		void LE(Action p0);        
	}
	
	public enum CMD
	{
		AB,
		BB,
		CB,
		DB,
		EB,
		FB
	}
		
	public interface ROB : IDisposable
	{
		void MB(Action p0);
		void NB(Action p0);
		void OB(Action p0);
		void PB();
	}
	
	public interface OLD : IDisposable
	{
		void CQ();
		void DQ();
		void EQ(float? p0 = null);
		void FQ(float p0 = 0f);	
		CMD GQ { get; }
	}

	public interface GIC
	{
		LKC BB(OKC p0, AKC p1, VMB p2, Action p3, Action p4, Action p5);
	}

	public interface ZRB
	{
		event Action<LID> TB;
		event Action<LID> UB;
		event Action<LID> VB;
		event Action<LID> WB;
		MKD XB { get;}
		BMD YB { get;}
		SRB ZB { get;}
		SM AC { get;}
		BRC BC { get;}
		QD CC { get;}
	}
	
	public interface DGD : IDisposable
	{
		VED FD { get;}
		WEB GD { get;}
		event Action<LID> HD;
		event Action ID;
		void JD(MXB p0);
		void KD();
		void LD();
		void MD();
		void ND();
		void OD();
		void PD(LID p0);
		void QD();
	}
	
	public interface VAB
	{
		WAB CB<A>(Action<A> p0) where A : QHF;

	}
	
	public enum TAB
	{
		AB,
		BB,
		CB,
		DB,
	}

	public interface ZGB
	{
		void AD(GNB p0);

		void BD(JNB p0);
	}

	public interface LJB
	{
		PED QB(UnityEngine.Vector3 p0, BKD p1, FJC p2);
	}
	
	public enum RPB
	{
		AB,
		BB
	}

	public interface GED
	{
		/// <summary>
		/// JB and KB are write-only, so a caller cannot read back a value it has set through this
		/// interface.
		/// </summary>
		UFD JB { set;}
		float KB { set;}
		void LB();
		void MB(UnityEngine.Vector3 p0);
		void NB();
		void OB(UnityEngine.Vector3 p0);
		void PB();
	}

	public interface JIC
	{
		int FB { get;}
		JIC GB(Action<int> p0, Action<int> p1, Action<int> p2);
		void HB();
		void IB();
		void JB();
	}
	
	public interface QMB
	{
		bool ED { get;}
		bool FD { get;}
		void GD();
	}    

	public enum KHB
	{
		AB,
		BB
	}
}
