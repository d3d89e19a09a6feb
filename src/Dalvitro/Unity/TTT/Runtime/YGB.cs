/*
 * Career stats are kept in persisted counters under Career keys, and reputation is added up by
 * XGB. A change in reputation runs XGB.YD, which updates level and card, then calls FC. FC queues
 * a cloud save through VGB and raises TB with the current reputation. A cloud load goes through
 * VGB.NB and MB. While it runs, WGB holds back the reputation callback, then fires it once if the
 * total changed.
 */
using System;
using System.Linq;
using Dalvitro;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/**
	 * Player Stats
	 */
	public sealed class YGB : UGB, TGB, IDisposable
	{
		private readonly JOB AB;

		private readonly DOB BB;

		private readonly VGB CB;

		private readonly IOB DB;

		private readonly JOB EB;

		private readonly XGB FB;

		private Action<int> GB;

		private readonly PMB HB;

		private readonly YMB IB;

		private readonly TNB JB;

		private static Action<int> KB;

		private static Action<int, int> LB;

		private static Action<float, float> MB;

		private static Func<int, bool> NB;

		/// <summary>
		/// Raised from FC with AC; it is seeded with the no-op GC, so Invoke has a target without
		/// subscribers.
		/// </summary>
		public event Action<int> TB
		{
			add
			{
				this.GB = (Action<int>) Delegate.Combine(this.GB, value);
			}
			remove
			{
				this.GB = (Action<int>) Delegate.Remove(this.GB, value);
			}
		}

		public OMB UB
		{
			get
			{
				return this.HB;
			}
		}

		public int VB
		{
			get
			{
				return this.AB.get_JB();
			}
			set
			{
				this.AB.set_JB(value);
			}
		}

		public float WB
		{
			get
			{
				return this.BB.get_IB();
			}
			set
			{
				this.BB.set_IB(value);
			}
		}

		public YYB XB
		{
			get
			{
				return (YYB)this.DB.GB;
			}
			private set
			{
				this.DB.GB = (int)value;
			}
		}

		public XMB YB
		{
			get
			{
				return this.IB;
			}
		}

		public int SB
		{
			get
			{
				return this.EB.get_JB();
			}
			set
			{
				this.EB.set_JB(value);
			}
		}

		/// <summary>
		/// Level AB maps to a club card and BB to a national card; any other level falls through to
		/// the XYB checks in order.
		/// </summary>
		public WZ ZB
		{
			get
			{
				switch (this.XB)
				{
				case YYB.AB:
					return WZ.ClubCard;
				case YYB.BB:
					return WZ.NationalCard;
				default:
					if (XYB.FC())
					{
						return WZ.GoldCard;
					}
					if (XYB.CC())
					{
						return WZ.WorldChampCard;
					}
					return WZ.InternationalCard;
				}
			}
		}

		public int AC
		{
			get
			{
				return this.FB.get_TD();
			}
		}

		public RNB BC
		{
			get
			{
				return this.JB;
			}
		}

		/// <summary>
		/// FB must be built before IB and JB, because new Action(this.FB.YD) binds to the FB
		/// instance as it is when the delegate is created.
		/// </summary>
		public YGB(CT connector, IU playerRecordCollection, YS statsSchema, string currentPlayerId)
		{
			if (YGB.KB == null)
			{
				YGB.KB = new Action<int>(YGB.GC);
			}
			this.GB = YGB.KB;
			this.FB = new XGB(this, connector, currentPlayerId, new Action(this.FC));
			this.CB = new VGB(playerRecordCollection, statsSchema, this);
			this.HB = new PMB(connector);
			this.IB = new YMB(connector, new Action<int>(this.CC), new Action(this.FB.YD));
			this.JB = new TNB(connector, new Action(this.FB.YD));
			string data = "Career.BoostApplications";
			int defaultValue = 10;
			CT connector2 = connector;
			if (YGB.LB == null)
			{
				YGB.LB = new Action<int, int>(YGB.HC);
			}
			// After a change, HC forwards only the new application count to QZB.OZB.LC.
			this.AB = new JOB(data, defaultValue, connector2, null, YGB.LB);
			string data2 = "Career.BoostLevel";
			float defaultValue2 = 0f;
			CT connector3 = connector;
			if (YGB.MB == null)
			{
				YGB.MB = new Action<float, float>(YGB.IC);
			}
			this.BB = new DOB(data2, defaultValue2, connector3, null, YGB.MB);
			string data3 = "Career.CurrentLevel";
			CT connector4 = connector;
			this.DB = new IOB(data3, 0, connector4, null);
			string data4 = "Career.LastBat";
			int defaultValue3 = 0;
			CT connector5 = connector;
			if (YGB.NB == null)
			{
				YGB.NB = new Func<int, bool>(YGB.JC);
			}
			// LastBat values are checked by JC against 0 and IMC.get_LB() - 1.
			this.EB = new JOB(data4, defaultValue3, connector5, YGB.NB, null);
		}

		/// <summary>
		/// The value must not be negative; XGB.UD logs an error and ignores negatives.
		/// </summary>
		public void CC(int reputation)
		{
			this.FB.UD(reputation);
		}

		public void Dispose()
		{
			UJ.AB(this.CB);
		}

		public void DC()
		{
			this.CB.LB();
		}

		public void EC(int reputation)
		{
			this.FB.WD(reputation);
		}

		/// <summary>
		/// XGB calls this after a reputation change: it queues a save and raises TB.
		/// </summary>
		private void FC()
		{
			this.CB.LB();
			this.GB.Invoke(this.AC);
		}

		private static void GC(int value)
		{
		}

		private static void HC(int oldApplications, int newApplications)
		{
			QZB.OZB.LC(newApplications);
		}

		private static void IC(float a, float b)
		{
			BD.AD.OC<JU>(new JU(b));
		}

		private static bool JC(int value)
		{
			return GK.BB(value, 0, IMC.get_LB() - 1);
		}

		/// <summary>
		/// Syncs career state with the CareerStatus cloud record. It subscribes to AOB and PS
		/// broadcasts on construction, and Dispose unsubscribes both.
		/// </summary>
		private sealed class VGB : IDisposable
		{
			private static string AB;
			private static string BB;
			private static string CB;
			private static string DB;
			private static string EB;
			private static string FB;
			private readonly SGB GB;

			private readonly YGB HB;

			private readonly TG IB;

			private static Func<string, bool> JB;

			private static Action<string> KB;

			public VGB(IU collection, YS statsSchema, YGB stats)
			{
				this.HB = stats;
				Func<string, string> userIdCallback = new Func<string, string>(statsSchema.DB);
				if (VGB.JB == null)
				{
					VGB.JB = new Func<string, bool>(VGB.SB);
				}
				Func<string, bool> testRecordCallback = VGB.JB;
				Func<string, string> defaultCallback = new Func<string, string>(collection.FB);
				Action<string, string> saveCallback = new Action<string, string>(collection.JB);
				if (VGB.KB == null)
				{
					VGB.KB = new Action<string>(VGB.TB);
				}
				this.GB = new SGB(userIdCallback, testRecordCallback, defaultCallback, saveCallback, VGB.KB, new Action<uint>(RGB.OGB.KGB.GB), new Action(RGB.OGB.KGB.HB));
				this.IB = new TG();
				BD.AD.WC<AOB>(new Action<AOB>(this.OB), null);
				BD.AD.WC<PS>(new Action<PS>(this.PB), null);
			}

			public void Dispose()
			{
				UJ.AB(this.IB);
				BD.AD.XC<AOB>(new Action<AOB>(this.OB));
				BD.AD.XC<PS>(new Action<PS>(this.PB));
			}

			/// <summary>
			/// QB runs through IB.DB with 1f instead of running here directly.
			/// </summary>
			public void LB()
			{
				this.IB.DB(1f, new Action(this.QB));
			}

			private void MB(string record)
			{
				// XD snapshots reputation and holds back change callbacks; VD in finally restores
				// them, even if parsing throws.
				this.HB.FB.XD();
				try
				{
					HNB json = new HNB(record);
					// A missing cl defaults to the current level. The level only rises: stored 3
					// with cloud 5 gives 5, and cloud 2 keeps 3.
					int dandelions = json.IB("cl", new int?((int)this.HB.XB));
					if (dandelions > this.HB.DB.GB)
					{
						this.HB.DB.GB = dandelions;
					}
					json.MB("b", this.HB.HB);
					json.MB("e", this.HB.IB);
					json.MB("r", this.HB.FB);
					json.MB("t", this.HB.JB);
				}
				finally
				{
					this.HB.FB.VD();
				}
			}

			private void NB()
			{
				TL.IB("LoadFromCloud", new object[0]);
				string json = this.GB.YB("CareerStatus", string.Empty);
				// An empty record leaves state untouched.
				if (JK.CB(json))
				{
					TL.IB("LoadFromCloud: no data available.", new object[0]);
					return;
				}
				TL.HB(json);
				try
				{
					this.MB(json);
				}
				catch (InvalidOperationException ex)
				{
					// Only InvalidOperationException is caught; any other exception from MB
					// reaches the broadcast handler.
					RGB.CB(ex);
				}
			}

			private void OB(AOB a)
			{
				string[] keys = a.get_HC();
				TL.IB("CareerState.CloudInterface.OnCloudUpdateBroadcastEvent   " + keys.Contains("CareerStatus"), new object[0]);
				// Updates for other keys are ignored.
				if (!keys.Contains("CareerStatus"))
				{
					return;
				}
				this.NB();
			}

			private void PB(PS a)
			{
				TL.IB("CareerState.CloudInterface.OnPerformManualCloudDataLoad", new object[0]);
				this.NB();
			}

			private void QB()
			{
				// The current reputation goes to two receivers before the record is saved.
				int value = this.HB.FB.get_TD();
				OU.get_BB().get_UB().IB(value);
				RGB.OGB.NGB.AB(value);
				string dataString = this.RB();
				this.GB.DC("CareerStatus", dataString);
			}

			private string RB()
			{
				KNB json = new KNB();
				// The keys match those MB reads, plus v, which MB does not read back.
				json.IB("v", MMB.get_RB().ToString());
				json.HB("cl", this.HB.DB.GB);
				json.GB("b", this.HB.HB);
				json.GB("e", this.HB.IB);
				json.GB("r", this.HB.FB);
				json.GB("t", this.HB.JB);
				return json.ToString();
			}

			private static bool SB(string value)
			{
				return true;
			}

			private static void TB(string value)
			{
			}
		}

		/// <summary>
		/// Total reputation is the sum of local and other-player positive and negative counters,
		/// plus effects from YB and BC. YD is the single path after any change.
		/// </summary>
		private sealed class XGB : ZGB
		{
			private readonly JOB AB;

			private readonly PNB BB;

			private readonly JOB CB;

			private readonly PNB DB;

			private readonly Action EB;

			private readonly YGB FB;

			private readonly WGB GB;

			private int HB;

			public XGB(YGB stats, CT connector, string currentPlayerId, Action reputationChangeCallback)
			{
				this.FB = stats;
				this.EB = reputationChangeCallback;
				this.GB = new WGB(this, reputationChangeCallback);
				this.AB = new JOB("Career.NegativeReputation", 0, connector, null, null);
				string data = "Career.NegativeReputationOther.ODIVS.Value";
				string data2 = "Career.NegativeReputationOther.ODIVS.KnownValues";
				string localPlayerId = currentPlayerId;
				CT connector2 = connector;
				Func<int> defaultGetter = new Func<int>(this.DE);
				this.BB = new PNB(data, data2, localPlayerId, connector2, defaultGetter, new Action<int>(this.EE));
				this.CB = new JOB("Career.PositiveReputation", 0, connector, null, null);
				string data3 = "Career.PositiveReputationOther.ODIVS.Value";
				string data4 = "Career.PositiveReputationOther.ODIVS.KnownValues";
				string localPlayerId2 = currentPlayerId;
				CT connector3 = connector;
				Func<int> defaultGetter2 = new Func<int>(this.FE);
				this.DB = new PNB(data3, data4, localPlayerId2, connector3, defaultGetter2, new Action<int>(this.GE));
			}

			public int get_TD()
			{
				int effect = this.FB.YB.get_KD() + this.FB.BC.get_KD();
				int otherPositive = this.DB.get_TD();
				int positive = this.CB.get_JB();
				int otherNegative = this.BB.get_TD();
				int negative = this.AB.get_JB();
				// Example: positive 50, otherPositive 10, effect 5, negative 20 and otherNegative
				// 0 give 1000 + 50 + 10 + 5 - 20 - 0 = 1045.
				return 1000 + positive + otherPositive + effect - negative - otherNegative;
			}

			public void UD(int reputationIncrease)
			{
				// Negative input logs an error and changes nothing.
				if (reputationIncrease < 0)
				{
					Debug.LogError("You can only add positive R. Call SubtractReputation instead.");
					return;
				}
				JOB cB = this.CB;
				cB.set_JB(cB.get_JB() + reputationIncrease);
				this.YD();
			}

			public void AD(GNB json)
			{
				// Only the other-player totals are read here; the local counters live in their own
				// store entries.
				json.MB("n", this.BB);
				json.MB("p", this.DB);
			}

			public void VD()
			{
				this.GB.FB();
			}

			public void BD(JNB json)
			{
				json.GB("n", this.BB);
				json.GB("p", this.DB);
			}

			public void WD(int reputationDecrease)
			{
				if (reputationDecrease < 0)
				{
					Debug.LogError("You can only subtract positive R. Passing negative R would be adding R. Call AddReputation instead.");
					return;
				}
				JOB aB = this.AB;
				// A decrease adds to the negative counter, so the total falls by the same amount.
				aB.set_JB(aB.get_JB() + reputationDecrease);
				this.YD();
			}

			public void XD()
			{
				this.GB.GB();
			}

			public void YD()
			{
				// HB counts nested YD calls. If work inside raises reputation again, ZD fires once
				// when the outermost call ends. Example: outer makes 1, inner makes 2 then 1 and
				// does not fire, outer makes 0 and fires.
				this.HB++;
				this.BE();
				this.CE();
				this.AE();
				QZB.OZB.CD();
				if (--this.HB == 0)
				{
					this.ZD();
				}
			}

			private void ZD()
			{
				// ZD is silent during a cloud apply; WGB.FB reports the net change afterwards.
				if (this.GB.EB)
				{
					return;
				}
				TL.IB("OnReputationChanged: " + this.get_TD(), new object[0]);
				this.EB.Invoke();
			}

			private void AE()
			{
				// AE sends a WMB only when DRB.CB returns a value.
				int? num = DRB.CB(this.get_TD());
				if (!num.HasValue)
				{
					return;
				}
				WMB payloadM = new WMB(num.Value);
				POB.get_SB().EB(payloadM);
			}

			private void BE()
			{
				int reputation = this.get_TD();
				// A new minimum level is set only when reputation is above YB's current LC value
				// and at least XYB.get_HC().
				if (reputation <= this.FB.YB.get_ID().get_LC())
				{
					return;
				}
				if (reputation < XYB.get_HC())
				{
					return;
				}
				int minLevel = XYB.AC(reputation);
				RGB.OGB.BGB.CB(minLevel);
				this.FB.YB.set_JD(minLevel);
			}

			private void CE()
			{
				// The level is only raised, to YB's GC value, and each raise broadcasts an LNB.
				if (this.FB.YB.get_ID().get_GC() <= this.FB.XB)
				{
					return;
				}
				this.FB.XB = this.FB.YB.get_ID().get_GC();
				LNB payloadL = new LNB(this.FB.XB);
				POB.get_SB().EB(payloadL);
			}

			/// <summary>
			/// The other-player PNBs default to, and write back into, the local counters.
			/// </summary>
			private int DE()
			{
				return this.AB.get_JB();
			}

			private void EE(int value)
			{
				this.AB.set_JB(value);
			}

			private int FE()
			{
				return this.CB.get_JB();
			}

			private void GE(int value)
			{
				this.CB.set_JB(value);
			}

			/// <summary>
			/// Holds back reputation callbacks while cloud data is applied: GB snapshots and
			/// suspends, FB resumes and calls the callback directly only if the total moved.
			/// Example: snapshot 1000 and 1040 afterwards fire once; 1000 afterwards fires nothing.
			/// </summary>
			private sealed class WGB
			{
				private readonly XGB AB;

				private readonly Action BB;

				private int CB;

				private bool DB;

				public bool EB
				{
					get
					{
						return this.DB;
					}
					private set
					{
						this.DB = value;
					}
				}

				public WGB(XGB parent, Action reputationChangeCallback)
				{
					this.AB = parent;
					this.BB = reputationChangeCallback;
				}

				public void FB()
				{
					this.EB = false;
					if (this.CB != this.AB.get_TD())
					{
						this.BB.Invoke();
					}
				}

				public void GB()
				{
					this.CB = this.AB.get_TD();
					this.EB = true;
				}
			}
		}
	}
}
