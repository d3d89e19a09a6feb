/*
 * Builds text entries as sealed classes whose property getters each return a JWF. Most getters
 * construct a new JWF on every read from a single NGC member. A few pass a string literal instead,
 * JZF passes three more constructor arguments, and XYF forwards half its entries to one JYF it
 * creates in its constructor. Apart from that JYF instance no state is kept, so entries can be
 * read in any order and any number of times. Many NGC members are read by more than one property
 * or class, so one source entry can feed several places.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Every property builds a fresh JWF from one NGC member on each read, so callers never share
	/// an instance. The NGC member does not follow the property-name sequence: KB reads FI between
	/// JB's LG and LB's MG, and KC reads NI between JC's LH and LC's MH. Each mapping therefore has
	/// to be checked on its own rather than inferred from its neighbours.
	/// </summary>
	public sealed class SYF : QAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.SI); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.DG); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.EG); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.FG); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.GG); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.HG); }
		}

		public JWF GB
		{
			get { return new JWF(NGC.IG); }
		}

		public JWF HB
		{
			get { return new JWF(NGC.JG); }
		}

		public JWF IB
		{
			get { return new JWF(NGC.KG); }
		}

		public JWF JB
		{
			get { return new JWF(NGC.LG); }
		}

		public JWF KB
		{
			get { return new JWF(NGC.FI); }
		}

		public JWF LB
		{
			get { return new JWF(NGC.MG); }
		}

		public JWF MB
		{
			get { return new JWF(NGC.NG); }
		}

		public JWF NB
		{
			get { return new JWF(NGC.OG); }
		}

		public JWF OB
		{
			get { return new JWF(NGC.PG); }
		}

		public JWF PB
		{
			get { return new JWF(NGC.QG); }
		}

		public JWF QB
		{
			get { return new JWF(NGC.RG); }
		}

		public JWF RB
		{
			get { return new JWF(NGC.SG); }
		}

		public JWF SB
		{
			get { return new JWF(NGC.TG); }
		}

		public JWF TB
		{
			get { return new JWF(NGC.UG); }
		}

		public JWF UB
		{
			get { return new JWF(NGC.VG); }
		}

		/// <summary>
		/// Reads XG right after UB's VG; WG is read by VD near the end of the class instead.
		/// </summary>
		public JWF VB
		{
			get { return new JWF(NGC.XG); }
		}

		public JWF WB
		{
			get { return new JWF(NGC.YG); }
		}

		public JWF XB
		{
			get { return new JWF(NGC.ZG); }
		}

		public JWF YB
		{
			get { return new JWF(NGC.AH); }
		}

		public JWF ZB
		{
			get { return new JWF(NGC.BH); }
		}

		public JWF AC
		{
			get { return new JWF(NGC.CH); }
		}

		public JWF BC
		{
			get { return new JWF(NGC.DH); }
		}

		public JWF CC
		{
			get { return new JWF(NGC.EH); }
		}

		public JWF DC
		{
			get { return new JWF(NGC.FH); }
		}

		public JWF EC
		{
			get { return new JWF(NGC.GH); }
		}

		public JWF FC
		{
			get { return new JWF(NGC.HH); }
		}

		public JWF GC
		{
			get { return new JWF(NGC.IH); }
		}

		public JWF HC
		{
			get { return new JWF(NGC.JH); }
		}

		public JWF IC
		{
			get { return new JWF(NGC.KH); }
		}

		public JWF JC
		{
			get { return new JWF(NGC.LH); }
		}

		public JWF KC
		{
			get { return new JWF(NGC.NI); }
		}

		public JWF LC
		{
			get { return new JWF(NGC.MH); }
		}

		public JWF MC
		{
			get { return new JWF(NGC.NH); }
		}

		public JWF NC
		{
			get { return new JWF(NGC.OH); }
		}

		public JWF OC
		{
			get { return new JWF(NGC.PH); }
		}

		public JWF PC
		{
			get { return new JWF(NGC.QH); }
		}

		public JWF QC
		{
			get { return new JWF(NGC.RH); }
		}

		public JWF RC
		{
			get { return new JWF(NGC.SH); }
		}

		public JWF SC
		{
			get { return new JWF(NGC.TH); }
		}

		public JWF TC
		{
			get { return new JWF(NGC.UH); }
		}

		public JWF UC
		{
			get { return new JWF(NGC.VH); }
		}

		public JWF VC
		{
			get { return new JWF(NGC.WH); }
		}

		public JWF WC
		{
			get { return new JWF(NGC.XH); }
		}

		public JWF XC
		{
			get { return new JWF(NGC.YH); }
		}

		public JWF YC
		{
			get { return new JWF(NGC.ZH); }
		}

		public JWF ZC
		{
			get { return new JWF(NGC.AI); }
		}

		/// <summary>
		/// From AD to UD the members run from CI through CJ in order, skipping those read elsewhere
		/// in the class (FI by KB, II by WD, NI by KC, SI by AB). PI is also skipped, and no
		/// property here reads it.
		/// </summary>
		public JWF AD
		{
			get { return new JWF(NGC.CI); }
		}

		public JWF BD
		{
			get { return new JWF(NGC.DI); }
		}

		public JWF CD
		{
			get { return new JWF(NGC.EI); }
		}

		public JWF DD
		{
			get { return new JWF(NGC.GI); }
		}

		public JWF ED
		{
			get { return new JWF(NGC.HI); }
		}

		public JWF FD
		{
			get { return new JWF(NGC.JI); }
		}

		public JWF GD
		{
			get { return new JWF(NGC.KI); }
		}

		public JWF HD
		{
			get { return new JWF(NGC.LI); }
		}

		public JWF ID
		{
			get { return new JWF(NGC.MI); }
		}

		public JWF JD
		{
			get { return new JWF(NGC.OI); }
		}

		public JWF KD
		{
			get { return new JWF(NGC.QI); }
		}

		public JWF LD
		{
			get { return new JWF(NGC.RI); }
		}

		public JWF MD
		{
			get { return new JWF(NGC.TI); }
		}

		public JWF ND
		{
			get { return new JWF(NGC.UI); }
		}

		public JWF OD
		{
			get { return new JWF(NGC.VI); }
		}

		public JWF PD
		{
			get { return new JWF(NGC.WI); }
		}

		public JWF QD
		{
			get { return new JWF(NGC.XI); }
		}

		public JWF RD
		{
			get { return new JWF(NGC.YI); }
		}

		public JWF SD
		{
			get { return new JWF(NGC.AJ); }
		}

		public JWF TD
		{
			get { return new JWF(NGC.BJ); }
		}

		public JWF UD
		{
			get { return new JWF(NGC.CJ); }
		}

		/// <summary>
		/// The last five properties read WG, II, DJ, ZI and BI, out of order with the run above, so
		/// appending a new entry after ZD cannot reuse a pattern from them.
		/// </summary>
		public JWF VD
		{
			get { return new JWF(NGC.WG); }
		}

		public JWF WD
		{
			get { return new JWF(NGC.II); }
		}

		public JWF XD
		{
			get { return new JWF(NGC.DJ); }
		}

		public JWF YD
		{
			get { return new JWF(NGC.ZI); }
		}

		public JWF ZD
		{
			get { return new JWF(NGC.BI); }
		}
	}

	/// <summary>
	/// DB reads FY, the same member as UYF.FB, so both properties produce the same source text and
	/// change together.
	/// </summary>
	public sealed class TYF : RAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.UM); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.VM); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.WM); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.FY); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.YM); }
		}
	}

	/// <summary>
	/// Mixes NGC-backed entries with three string literals (BB, CB, GB) marked [RZE]; every
	/// property here whose text is a literal carries that attribute.
	/// </summary>
	public sealed class UYF : SAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.OM); }
		}

		[RZE]
		public JWF BB
		{
			get { return new JWF("Evaluation Version"); }
		}

		[RZE]
		public JWF CB
		{
			get { return new JWF("Game Center"); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.PM); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.QM); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.FY); }
		}

		[RZE]
		public JWF GB
		{
			// The embedded \r\n places a carriage return and line feed inside the text, so it
			// breaks into two lines when shown; taking it out puts the whole sentence on one line.
			get { return new JWF("Sorry but online multiplayer\r\nis unavailable with this version"); }
		}

		public JWF HB
		{
			get { return new JWF(NGC.RM); }
		}

		public JWF IB
		{
			get { return new JWF(NGC.SM); }
		}

		public JWF JB
		{
			get { return new JWF(NGC.TM); }
		}
	}

	public sealed class VYF : PAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.AN); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.BZ); }
		}
	}

	/// <summary>
	/// Reads four consecutive NGC members, DN through GN, one per property in declaration order.
	/// </summary>
	public sealed class WYF : TAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.DN); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.EN); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.FN); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.GN); }
		}
	}

	/// <summary>
	/// Alternates between entries built here from NGC and entries forwarded from the JYF held in
	/// AB. The forwarding getters return whatever the matching JYF property returns, so their text
	/// is set by JYF, not by this class.
	/// </summary>
	public sealed class XYF : VDF
	{
		/// <summary>
		/// Declared as RDF but always assigned a JYF in the constructor; being readonly, it stays
		/// the same instance for the whole lifetime of the XYF, so every forwarding property reads
		/// from one source.
		/// </summary>
		private readonly RDF AB;

		public XYF()
		{
			// No getter checks AB for null, so each forwarding property depends on this
			// assignment; without it the first read of BB or any other forwarding entry would
			// throw NullReferenceException.
			AB = new JYF();
		}

		[RZE]
		public JWF BB
		{
			get { return AB.TB; }
		}

		/// <summary>
		/// The NGC-backed entries from CB to ZB read HN through TN in order, each following one
		/// forwarding entry, except that IB and JB read KN and LN back to back.
		/// </summary>
		public JWF CB
		{
			get { return new JWF(NGC.HN); }
		}

		[RZE]
		public JWF DB
		{
			get { return AB.BC; }
		}

		public JWF EB
		{
			get { return new JWF(NGC.IN); }
		}

		[RZE]
		public JWF FB
		{
			get { return AB.ZB; }
		}

		public JWF GB
		{
			get { return new JWF(NGC.JN); }
		}

		[RZE]
		public JWF HB
		{
			get { return AB.DC; }
		}

		public JWF IB
		{
			get { return new JWF(NGC.KN); }
		}

		public JWF JB
		{
			get { return new JWF(NGC.LN); }
		}

		[RZE]
		public JWF KB
		{
			get { return AB.WB; }
		}

		public JWF LB
		{
			get { return new JWF(NGC.MN); }
		}

		[RZE]
		public JWF MB
		{
			get { return AB.EC; }
		}

		public JWF NB
		{
			get { return new JWF(NGC.NN); }
		}

		[RZE]
		public JWF OB
		{
			get { return AB.VB; }
		}

		public JWF PB
		{
			get { return new JWF(NGC.ON); }
		}

		[RZE]
		public JWF QB
		{
			get { return AB.XB; }
		}

		public JWF RB
		{
			get { return new JWF(NGC.PN); }
		}

		[RZE]
		public JWF SB
		{
			get { return AB.UB; }
		}

		public JWF TB
		{
			get { return new JWF(NGC.QN); }
		}

		[RZE]
		public JWF UB
		{
			get { return AB.AC; }
		}

		public JWF VB
		{
			get { return new JWF(NGC.RN); }
		}

		[RZE]
		public JWF WB
		{
			get { return AB.YB; }
		}

		public JWF XB
		{
			get { return new JWF(NGC.SN); }
		}

		[RZE]
		public JWF YB
		{
			get { return AB.CC; }
		}

		public JWF ZB
		{
			get { return new JWF(NGC.TN); }
		}

		public JWF AC
		{
			get { return new JWF(NGC.JCB); }
		}

		/// <summary>
		/// Returns the same value as FB (AB.ZB) but without [RZE]; CC below repeats GB's NGC.JN, so
		/// BC and CC mirror the FB and GB pair.
		/// </summary>
		public JWF BC
		{
			get { return AB.ZB; }
		}

		public JWF CC
		{
			get { return new JWF(NGC.JN); }
		}

		/// <summary>
		/// Same value as KB (AB.WB), again without [RZE]; EC repeats LB's NGC.MN, mirroring the KB
		/// and LB pair.
		/// </summary>
		public JWF DC
		{
			get { return AB.WB; }
		}

		public JWF EC
		{
			get { return new JWF(NGC.MN); }
		}

		public JWF FC
		{
			get { return new JWF(NGC.AEB); }
		}

		public JWF GC
		{
			get { return new JWF(NGC.BEB); }
		}
	}

	/// <summary>
	/// Reads NGC members UN through BQ in order, one per property across all 59 entries, except
	/// that no property reads PP: UC reads OP and VC reads QP.
	/// </summary>
	public sealed class YYF : ZZE
	{
		public JWF AB
		{
			get { return new JWF(NGC.UN); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.VN); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.WN); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.XN); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.YN); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.ZN); }
		}

		public JWF GB
		{
			get { return new JWF(NGC.AO); }
		}

		public JWF HB
		{
			get { return new JWF(NGC.BO); }
		}

		public JWF IB
		{
			get { return new JWF(NGC.CO); }
		}

		public JWF JB
		{
			get { return new JWF(NGC.DO); }
		}

		public JWF KB
		{
			get { return new JWF(NGC.EO); }
		}

		public JWF LB
		{
			get { return new JWF(NGC.FO); }
		}

		public JWF MB
		{
			get { return new JWF(NGC.GO); }
		}

		public JWF NB
		{
			get { return new JWF(NGC.HO); }
		}

		public JWF OB
		{
			get { return new JWF(NGC.IO); }
		}

		public JWF PB
		{
			get { return new JWF(NGC.JO); }
		}

		public JWF QB
		{
			get { return new JWF(NGC.KO); }
		}

		public JWF RB
		{
			get { return new JWF(NGC.LO); }
		}

		public JWF SB
		{
			get { return new JWF(NGC.MO); }
		}

		public JWF TB
		{
			get { return new JWF(NGC.NO); }
		}

		public JWF UB
		{
			get { return new JWF(NGC.OO); }
		}

		public JWF VB
		{
			get { return new JWF(NGC.PO); }
		}

		public JWF WB
		{
			get { return new JWF(NGC.QO); }
		}

		public JWF XB
		{
			get { return new JWF(NGC.RO); }
		}

		public JWF YB
		{
			get { return new JWF(NGC.SO); }
		}

		public JWF ZB
		{
			get { return new JWF(NGC.TO); }
		}

		public JWF AC
		{
			get { return new JWF(NGC.UO); }
		}

		public JWF BC
		{
			get { return new JWF(NGC.VO); }
		}

		public JWF CC
		{
			get { return new JWF(NGC.WO); }
		}

		public JWF DC
		{
			get { return new JWF(NGC.XO); }
		}

		public JWF EC
		{
			get { return new JWF(NGC.YO); }
		}

		public JWF FC
		{
			get { return new JWF(NGC.ZO); }
		}

		public JWF GC
		{
			get { return new JWF(NGC.AP); }
		}

		public JWF HC
		{
			get { return new JWF(NGC.BP); }
		}

		public JWF IC
		{
			get { return new JWF(NGC.CP); }
		}

		public JWF JC
		{
			get { return new JWF(NGC.DP); }
		}

		public JWF KC
		{
			get { return new JWF(NGC.EP); }
		}

		public JWF LC
		{
			get { return new JWF(NGC.FP); }
		}

		public JWF MC
		{
			get { return new JWF(NGC.GP); }
		}

		public JWF NC
		{
			get { return new JWF(NGC.HP); }
		}

		public JWF OC
		{
			get { return new JWF(NGC.IP); }
		}

		public JWF PC
		{
			get { return new JWF(NGC.JP); }
		}

		public JWF QC
		{
			get { return new JWF(NGC.KP); }
		}

		public JWF RC
		{
			get { return new JWF(NGC.LP); }
		}

		public JWF SC
		{
			get { return new JWF(NGC.MP); }
		}

		public JWF TC
		{
			get { return new JWF(NGC.NP); }
		}

		public JWF UC
		{
			get { return new JWF(NGC.OP); }
		}

		public JWF VC
		{
			get { return new JWF(NGC.QP); }
		}

		public JWF WC
		{
			get { return new JWF(NGC.RP); }
		}

		public JWF XC
		{
			get { return new JWF(NGC.SP); }
		}

		public JWF YC
		{
			get { return new JWF(NGC.TP); }
		}

		public JWF ZC
		{
			get { return new JWF(NGC.UP); }
		}

		public JWF AD
		{
			get { return new JWF(NGC.VP); }
		}

		public JWF BD
		{
			get { return new JWF(NGC.WP); }
		}

		public JWF CD
		{
			get { return new JWF(NGC.XP); }
		}

		public JWF DD
		{
			get { return new JWF(NGC.YP); }
		}

		public JWF ED
		{
			get { return new JWF(NGC.ZP); }
		}

		public JWF FD
		{
			get { return new JWF(NGC.AQ); }
		}

		public JWF GD
		{
			get { return new JWF(NGC.BQ); }
		}
	}

	/// <summary>
	/// AB reads EB while the other three read the consecutive run EQ, FQ and GQ.
	/// </summary>
	public sealed class ZYF : AAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.EB); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.EQ); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.FQ); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.GQ); }
		}
	}

	/// <summary>
	/// Shares eight of its eleven entries with BZF by both property name and NGC member (AB, BB,
	/// CB, DB, EB, FB, JB, KB); the two differ in GB and IB, and only this class has HB. EEF is
	/// listed second in both, so it must be an interface; declaration order of the properties has
	/// no effect on how callers reach them.
	/// </summary>
	public sealed class AZF : FEF, EEF
	{
		public JWF JB
		{
			get { return new JWF(NGC.OY); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.BM); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.CN); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.WW); }
		}

		public JWF GB
		{
			get { return new JWF(NGC.HQ); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.BY); }
		}

		public JWF HB
		{
			get { return new JWF(NGC.IQ); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.CY); }
		}

		public JWF KB
		{
			get { return new JWF(NGC.QY); }
		}

		public JWF AB
		{
			get { return new JWF(NGC.EY); }
		}

		public JWF IB
		{
			get { return new JWF(NGC.JQ); }
		}
	}

	/// <summary>
	/// GB reads KQ and IB reads LQ where AZF reads HQ and JQ; there is no HB here.
	/// </summary>
	public sealed class BZF : GEF, EEF
	{
		public JWF JB
		{
			get { return new JWF(NGC.OY); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.BM); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.CN); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.WW); }
		}

		public JWF GB
		{
			get { return new JWF(NGC.KQ); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.BY); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.CY); }
		}

		public JWF KB
		{
			get { return new JWF(NGC.QY); }
		}

		public JWF AB
		{
			get { return new JWF(NGC.EY); }
		}

		public JWF IB
		{
			get { return new JWF(NGC.LQ); }
		}
	}

	/// <summary>
	/// AB reads CN, the same member as EB in AZF and BZF. MB through RB are declared between GB and
	/// HB, and their NGC members (XQ, NQ, DR, UQ, PQ, OQ) do not follow their name order.
	/// </summary>
	public sealed class CZF : WDF
	{
		public JWF AB
		{
			get { return new JWF(NGC.CN); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.QQ); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.RQ); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.SQ); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.TQ); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.VQ); }
		}

		public JWF GB
		{
			get { return new JWF(NGC.WQ); }
		}

		public JWF MB
		{
			get { return new JWF(NGC.XQ); }
		}

		public JWF NB
		{
			get { return new JWF(NGC.NQ); }
		}

		public JWF OB
		{
			get { return new JWF(NGC.DR); }
		}

		public JWF PB
		{
			get { return new JWF(NGC.UQ); }
		}

		public JWF QB
		{
			get { return new JWF(NGC.PQ); }
		}

		public JWF RB
		{
			get { return new JWF(NGC.OQ); }
		}

		public JWF HB
		{
			get { return new JWF(NGC.YQ); }
		}

		public JWF IB
		{
			get { return new JWF(NGC.ZQ); }
		}

		public JWF JB
		{
			get { return new JWF(NGC.AR); }
		}

		public JWF KB
		{
			get { return new JWF(NGC.BR); }
		}

		public JWF LB
		{
			get { return new JWF(NGC.CR); }
		}
	}

	public sealed class DZF : DRF
	{
		public JWF AB
		{
			get { return new JWF(NGC.JM); }
		}
	}

	public sealed class EZF : BAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.ER); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.FR); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.GR); }
		}
	}

	public sealed class FZF : NJF
	{
		public JWF BB
		{
			get { return new JWF(NGC.NR); }
		}

		public JWF AB
		{
			get { return new JWF(NGC.MR); }
		}
	}

	public sealed class GZF : CAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.KX); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.KT); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.LT); }
		}
	}

	public sealed class HZF : DAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.VC); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.OT); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.GY); }
		}
	}

	public sealed class IZF : XDF
	{
		public JWF BB
		{
			get { return new JWF(NGC.YX); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.QT); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.NT); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.RT); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.TT); }
		}

		public JWF GB
		{
			get { return new JWF(NGC.ST); }
		}

		public JWF AB
		{
			get { return new JWF(NGC.JX); }
		}
	}

	/// <summary>
	/// Unlike the other classes, seven of the eleven entries pass three more arguments to JWF; the
	/// third is always null and the second is null except in HB and JB, which pass 38. The fourth
	/// differs per entry (260, 85, 95, 32, 75), and CB, EB, GB and KB use the one-argument form, so
	/// changing any of these numbers affects only that property.
	/// </summary>
	public sealed class JZF : HEF
	{
		public JWF AB
		{
			get { return new JWF(NGC.UT, null, null, 260); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.VT, null, null, 85); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.WT); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.XT, null, null, 95); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.YT); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.ZT, null, null, 95); }
		}

		public JWF GB
		{
			get { return new JWF(NGC.AU); }
		}

		/// <summary>
		/// Same NGC member (ZM) and second argument (38) as JB; only the fourth argument differs,
		/// 85 here against 75 in JB.
		/// </summary>
		public JWF HB
		{
			get { return new JWF(NGC.ZM, 38, null, 85); }
		}

		public JWF IB
		{
			get { return new JWF(NGC.BU, null, null, 32); }
		}

		public JWF JB
		{
			get { return new JWF(NGC.ZM, 38, null, 75); }
		}

		public JWF KB
		{
			get { return new JWF(NGC.CU); }
		}
	}

	/// <summary>
	/// AB reads YV, the same member MZF.AB reads, so both classes produce the same text for that
	/// entry.
	/// </summary>
	public sealed class KZF : EAF
	{
		public JWF BB
		{
			get { return new JWF(NGC.MT); }
		}

		public JWF AB
		{
			get { return new JWF(NGC.YV); }
		}
	}

	public sealed class LZF : FAF
	{
		public JWF AB
		{
			get { return new JWF(NGC.LU); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.MU); }
		}
	}

	public sealed class MZF : GRF
	{
		public JWF BB
		{
			get { return new JWF(NGC.YU); }
		}

		public JWF AB
		{
			get { return new JWF(NGC.YV); }
		}
	}

	public sealed class NZF : JUF
	{
		public JWF CB
		{
			get { return new JWF(NGC.KM); }
		}

		public JWF AB
		{
			get { return new JWF(NGC.LM); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.MM); }
		}

		/// <summary>
		/// The text uses composite-format placeholders with indices 0 and 1; if it goes through
		/// string.Format, fewer than two arguments make that call throw FormatException.
		/// </summary>
		[RZE]
		public JWF DB
		{
			get { return new JWF("{0} - {1}"); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.NM); }
		}
	}

	public sealed class OZF : YJF
	{
		public JWF AB
		{
			get { return new JWF(NGC.HJ); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.IJ); }
		}
	}

	/// <summary>
	/// AB through QB read OR through ES in order, then the run continues from FS with one property
	/// per member, interrupted by the repeated DV in TB and by KC's DY.
	/// </summary>
	public sealed class PZF : ERF
	{
		public JWF AB
		{
			get { return new JWF(NGC.OR); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.PR); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.QR); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.RR); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.SR); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.TR); }
		}

		public JWF GB
		{
			get { return new JWF(NGC.UR); }
		}

		public JWF HB
		{
			get { return new JWF(NGC.VR); }
		}

		public JWF IB
		{
			get { return new JWF(NGC.WR); }
		}

		public JWF JB
		{
			get { return new JWF(NGC.XR); }
		}

		public JWF KB
		{
			get { return new JWF(NGC.YR); }
		}

		public JWF LB
		{
			get { return new JWF(NGC.ZR); }
		}

		public JWF MB
		{
			get { return new JWF(NGC.AS); }
		}

		public JWF NB
		{
			get { return new JWF(NGC.BS); }
		}

		public JWF OB
		{
			get { return new JWF(NGC.CS); }
		}

		public JWF PB
		{
			get { return new JWF(NGC.DS); }
		}

		public JWF QB
		{
			get { return new JWF(NGC.ES); }
		}

		/// <summary>
		/// RB and TB both read DV, so they always produce the same text, and editing that one
		/// source entry changes both.
		/// </summary>
		public JWF RB
		{
			get { return new JWF(NGC.DV); }
		}

		public JWF SB
		{
			get { return new JWF(NGC.FS); }
		}

		public JWF TB
		{
			get { return new JWF(NGC.DV); }
		}

		public JWF UB
		{
			get { return new JWF(NGC.GS); }
		}

		public JWF VB
		{
			get { return new JWF(NGC.HS); }
		}

		public JWF WB
		{
			get { return new JWF(NGC.IS); }
		}

		public JWF XB
		{
			get { return new JWF(NGC.JS); }
		}

		public JWF YB
		{
			get { return new JWF(NGC.KS); }
		}

		public JWF ZB
		{
			get { return new JWF(NGC.LS); }
		}

		public JWF AC
		{
			get { return new JWF(NGC.MS); }
		}

		public JWF BC
		{
			get { return new JWF(NGC.NS); }
		}

		public JWF CC
		{
			get { return new JWF(NGC.OS); }
		}

		public JWF DC
		{
			get { return new JWF(NGC.PS); }
		}

		public JWF EC
		{
			get { return new JWF(NGC.QS); }
		}

		public JWF FC
		{
			get { return new JWF(NGC.RS); }
		}

		public JWF GC
		{
			get { return new JWF(NGC.SS); }
		}

		public JWF HC
		{
			get { return new JWF(NGC.TS); }
		}

		/// <summary>
		/// Jumps from HC's TS to WS; no property in this class reads US or VS.
		/// </summary>
		public JWF IC
		{
			get { return new JWF(NGC.WS); }
		}

		public JWF JC
		{
			get { return new JWF(NGC.XS); }
		}

		/// <summary>
		/// Reads DY, outside the S and T run around it; RZF.BB reads the same member.
		/// </summary>
		public JWF KC
		{
			get { return new JWF(NGC.DY); }
		}

		public JWF LC
		{
			get { return new JWF(NGC.YS); }
		}

		public JWF MC
		{
			get { return new JWF(NGC.ZS); }
		}

		public JWF NC
		{
			get { return new JWF(NGC.AT); }
		}

		public JWF OC
		{
			get { return new JWF(NGC.BT); }
		}

		public JWF PC
		{
			get { return new JWF(NGC.CT); }
		}

		public JWF QC
		{
			get { return new JWF(NGC.DT); }
		}

		public JWF RC
		{
			get { return new JWF(NGC.ET); }
		}
	}

	/// <summary>
	/// CB reads FB, as do WZF.CB and VZF.FB, and BB reads GT, as does WZF.BB, so these entries stay
	/// in step across the three classes.
	/// </summary>
	public sealed class QZF : AKF
	{
		public JWF AB
		{
			get { return new JWF(NGC.JT); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.GT); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.FB); }
		}

		/// <summary>
		/// Doubled braces are the composite-format escape for one literal brace, so if the text
		/// passes through string.Format it renders with single braces; it has no placeholders and
		/// needs no arguments.
		/// </summary>
		[RZE]
		public JWF DB
		{
			get { return new JWF("{{GameService}}"); }
		}
	}

	public sealed class RZF : BKF
	{
		public JWF BB
		{
			get { return new JWF(NGC.DY); }
		}

		public JWF AB
		{
			get { return new JWF(NGC.PT); }
		}
	}

	public sealed class SZF : KUF
	{
		public JWF AB
		{
			get { return new JWF(NGC.DU); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.ZV); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.EU); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.FU); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.GU); }
		}

		public JWF EB
		{
			get { return new JWF(NGC.ICB); }
		}
	}

	/// <summary>
	/// Shares YDB and CV with UZF but under swapped names: here CB reads YDB and BB reads CV, while
	/// in UZF BB reads YDB and CB reads CV.
	/// </summary>
	public sealed class TZF : GWF
	{
		public JWF AB
		{
			get { return new JWF(NGC.HM); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.YDB); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.CV); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.IM); }
		}
	}

	public sealed class UZF : HWF
	{
		public JWF AB
		{
			get { return new JWF(NGC.FJ); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.YDB); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.CV); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.GJ); }
		}
	}

	/// <summary>
	/// FB reads NGC.FB, the same member QZF.CB and WZF.CB read; the properties are declared out of
	/// name order, which does not affect callers.
	/// </summary>
	public sealed class VZF : LUF
	{
		public JWF EB
		{
			get { return new JWF(NGC.HR); }
		}

		public JWF FB
		{
			get { return new JWF(NGC.FB); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.AY); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.IR); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.JR); }
		}

		public JWF AB
		{
			get { return new JWF(NGC.KR); }
		}
	}

	/// <summary>
	/// Matches QZF in BB and CB (GT and FB), while AB and DB read FT and HT where QZF reads JT for
	/// AB and uses a literal for DB.
	/// </summary>
	public sealed class WZF : IWF
	{
		public JWF AB
		{
			get { return new JWF(NGC.FT); }
		}

		public JWF BB
		{
			get { return new JWF(NGC.GT); }
		}

		public JWF CB
		{
			get { return new JWF(NGC.FB); }
		}

		public JWF DB
		{
			get { return new JWF(NGC.HT); }
		}
	}
}
