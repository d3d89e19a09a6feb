/*
 * Runs a session against a WUB opponent built on one piece and scores each throw with a
 * ThrowTracker fed by QC (bounces) and PC (hits). The tracker only counts success once the
 * opponent's JB event has armed it. Misses and OC calls advance hint counters that end the session
 * through FD when they run out, while a third success calls ZC. After the opponent's KB event, a
 * timer resets the piece, the opponent's round and the tracker for the next throw.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class VUB : ATB
	{
		private enum ThrowState
		{
			None,
			FirstBounce,
			ExtraBounce,
			Failed,
			Succeeded,
			Ignored
		}

		private sealed class ThrowTracker
		{
			public bool Armed
			{
				get;
				private set;
			}

			public global::Dalvitro.Unity.TTT.Runtime.VUB.ThrowState State
			{
				get;
				private set;
			}

			public ThrowTracker()
			{
			}

			/// <summary>
			/// A hit right after exactly one bounce succeeds if armed and fails otherwise. After
			/// two or more bounces it fails. With no bounce yet, or once a result is already set,
			/// the hit is Ignored.
			/// </summary>
			public void RegisterHit()
			{
				if (this.State == VUB.ThrowState.FirstBounce)
				{
					if (this.Armed)
					{
						this.State = VUB.ThrowState.Succeeded;
					}
					else
					{
						this.State = VUB.ThrowState.Failed;
					}
				}
				else if (this.State == VUB.ThrowState.ExtraBounce)
				{
					this.State = VUB.ThrowState.Failed;
				}
				else
				{
					this.State = VUB.ThrowState.Ignored;
				}
			}

			/// <summary>
			/// Only the first bounce since Reset gives FirstBounce; any later one, even after a
			/// result, gives ExtraBounce.
			/// </summary>
			public void RegisterBounce()
			{
				if (this.State == VUB.ThrowState.None)
				{
					this.State = VUB.ThrowState.FirstBounce;
				}
				else
				{
					this.State = VUB.ThrowState.ExtraBounce;
				}
			}

			public void Reset()
			{
				this.State = VUB.ThrowState.None;
				this.Armed = false;
			}

			public void Arm()
			{
				this.Armed = true;
			}
		}

		private readonly string[] timingHints = new string[]
		{
			"good toss - bad timing",
			"nearly!",
			"one more try!"
		};

		private readonly string[] retryHints = new string[]
		{
			"advanced not basic!",
			"double-tap below the table",
			"nearly!",
			"one more try!"
		};

		private readonly string[] praise;

		private readonly global::Dalvitro.Unity.TTT.Runtime.TG timer;

		private readonly global::Dalvitro.Unity.TTT.Runtime.VUB.ThrowTracker tracker;

		private global::Dalvitro.Unity.TTT.Runtime.IJD piece;

		private global::Dalvitro.Unity.TTT.Runtime.WUB opponent;

		private int timingHintIndex;

		private int retryIndex;

		private int praiseIndex;

		public VUB(global::Dalvitro.Unity.TTT.Runtime.TSB a, Action b) : base(a, b)
		{
			this.tracker = new global::Dalvitro.Unity.TTT.Runtime.VUB.ThrowTracker();
			this.timer = new global::Dalvitro.Unity.TTT.Runtime.TG();
			// This array is filled in the constructor because its third line formats JPB.VB.UB
			// into the text when the VUB is created.
			this.praise = new string[]
			{
				"that's the one!",
				"excellent!",
				global::Dalvitro.Unity.TTT.Runtime.JK.BB("well done {0}!", global::Dalvitro.Unity.TTT.Runtime.JPB.VB.UB)
			};
		}

		protected override void OC(global::Dalvitro.Unity.TTT.Runtime.FJD a)
		{
			base.OC(a);
			this.timer.EB();
			global::Dalvitro.Unity.TTT.Runtime.ES.MB.BB().WB(0f);
			// timingHints has 3 entries, so the first three calls show a hint and reset the throw,
			// and the fourth calls FD. An unarmed tracker shows the fixed on-table message instead
			// but still uses up a slot.
			if (this.timingHintIndex == this.timingHints.Length)
			{
				this.FD();
			}
			else
			{
				this.ED((!this.tracker.Armed) ? "try to keep it on the table!" : this.timingHints[this.timingHintIndex]);
				this.timingHintIndex++;
				// retryIndex is shared with OnMiss, so these calls also bring the retry limit
				// closer.
				this.retryIndex++;
				this.ResetThrow();
			}
		}

		protected override void PC(global::Dalvitro.Unity.TTT.Runtime.FJD a)
		{
			a.AQ();
			this.tracker.RegisterHit();
			if (this.tracker.State == VUB.ThrowState.Failed)
			{
				this.OnMiss();
			}
			else if (this.tracker.State == VUB.ThrowState.Succeeded)
			{
				ATB.XC();
				this.ED(this.praise[this.praiseIndex]);
				// The index is advanced after the text is shown, so the third success (index 2)
				// calls ZC.
				if (++this.praiseIndex >= 3)
				{
					this.ZC();
				}
			}
		}

		protected override void QC(global::Dalvitro.Unity.TTT.Runtime.FJD a)
		{
			a.AQ();
			this.tracker.RegisterBounce();
			if (this.tracker.State == VUB.ThrowState.Failed)
			{
				ATB.WC();
			}
		}

		protected override void RC(Action a)
		{
			this.timingHintIndex = 0;
			this.retryIndex = 0;
			this.praiseIndex = 0;
			global::Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
			this.DB.VL = global::Dalvitro.Unity.TTT.Runtime.PTB.XB;
			this.KB.VL = global::Dalvitro.Unity.TTT.Runtime.PTB.YB;
			global::Dalvitro.Unity.TTT.Runtime.AK.AB(this.BeginSession());
			a();
		}

		protected override void SC()
		{
			global::Dalvitro.Unity.TTT.Runtime.UJ.AB(this.timer);
			global::Dalvitro.Unity.TTT.Runtime.UJ.AB(this.opponent);
			global::Dalvitro.Unity.TTT.Runtime.UJ.AB(this.piece);
		}

		private IEnumerator BeginSession()
		{
			this.piece = new IJD(global::Dalvitro.Unity.TTT.Runtime.IJD.GJD.AB, null, default(int?), new UnityEngine.Vector3?(new UnityEngine.Vector3(0f, 3.5f, -5f)), false, null, false);
			this.piece.KM(0f);
			yield return new WaitForSeconds(0.5f);
			global::Dalvitro.Unity.TTT.Runtime.BD.YC.IB();
			this.opponent = new global::Dalvitro.Unity.TTT.Runtime.WUB(this.GB, this.piece, true, global::Dalvitro.Unity.TTT.Runtime.ATB.AB);
			// Arming comes from the opponent's JB event, which the WUB raises from its round's OE.
			// Hits before that fail even after a single bounce.
			this.opponent.JB += new Action(this.tracker.Arm);
			this.opponent.KB += new Action(this.OnOpponentDone);
			this.HD();
			yield break;
		}

		private void OnMiss()
		{
			ATB.WC();
			// The index is pre-incremented, so starting from 0 the first miss shows retryHints[1].
			// Once it reaches 4, counting misses and OC calls together, FD ends the session. An
			// armed tracker shows no text.
			if (++this.retryIndex >= this.retryHints.Length)
			{
				this.FD();
			}
			else if (!this.tracker.Armed)
			{
				this.ED(this.retryHints[this.retryIndex]);
			}
		}

		private void OnOpponentDone()
		{
			// The TG timer delays the reset by 1.5 s after the opponent's KB event.
			this.timer.DB(1.5f, new Action(this.ResetThrow));
		}

		private void ResetThrow()
		{
			// While piece.CM is false nothing is reset, so the tracker keeps its state.
			if (!this.piece.CM)
			{
				return;
			}
			this.piece.KM(0f);
			this.opponent.LB();
			this.tracker.Reset();
		}
	}
}
