/*
 * Estimates round-trip time in milliseconds from send times and acks. RecordSend appends each
 * outgoing sequence id and its send time to a bounded list. RecordAck finds the acked id, drops
 * everything sent before it and blends the measured time into aggRtt. Calculate also raises the
 * estimate while the reference send stays unacked and keeps ageing, so a silent link shows a
 * growing round-trip time.
 */
using System;
using System.Collections.Generic;
using Lanrimex.Core.Diagnostics;


namespace Lanrimex.Core.Networking
{
	[Logger(LogLevels.Debug, "/logs/roundTripTimer.log")]
	public class RoundTripTimer
	{
		#region Members

		private static readonly Logger logger = Y.Log4Type<RoundTripTimer>();

		private readonly LinkedList<Pair> list;

		private int? aggRtt;
		private Pair? referencePair;

		#endregion Members

		#region Constructor

		public RoundTripTimer()
		{
			this.list = new LinkedList<Pair>();
		}

		#endregion Constructor

		#region Functions

		/// <summary>
		/// Exponential smoothing. A negative elapsed time keeps the old value, and the first sample
		/// is taken as is. Otherwise the old value moves alpha of the way toward the new one and is
		/// truncated to int: old 100, new 200 and alpha 0.7 give 170.
		/// </summary>
		private static int? AggregateTime(DateTime now, DateTime sentTime, int? oldTime, float alpha)
		{
			int newTime;

			var timeSpan = now - sentTime;
			newTime = (int)timeSpan.TotalMilliseconds;

			if (newTime < 0) 
				return oldTime;

			if (oldTime == null)
				return newTime;

			var fTime = oldTime + (newTime - oldTime) * alpha;

		    var result = (int?) fTime;

		    return result;
		}

		public int? Calculate()
		{
			var now = UtcClock.Now;
			// referencePair is the earliest send not yet covered by an ack. While it is set, the
			// estimate is pulled up toward its growing age, never down.
			if (this.referencePair == null) return this.aggRtt;

			var pair = this.referencePair.Value;
			// With alpha 0.1, an estimate of 100 and a reference send 300 ms old give 120, which
			// replaces 100. A younger reference that would lower the estimate is ignored.
			var pulled = AggregateTime(now, pair.SentTime, this.aggRtt, 0.1f);
			if (this.aggRtt == null || pulled > this.aggRtt) this.aggRtt = pulled;

			TempRttLogger.Time = this.aggRtt;

			return this.aggRtt;
		}

		public void RecordReceive(uint[] acks, uint[] nacks, uint[] unknowns, DateTime time)
		{
			// Only acks change the estimate; the nack and unknown counts go to the logger alone.
			if (acks != null)
			{
				TempRttLogger.Acks = acks.Length;

				foreach (var ack in acks)
				{
					this.RecordAck(ack, time);
				}
			}

			if (nacks != null)
			{
				TempRttLogger.Nacks = nacks.Length;
			}

			if (unknowns != null)
			{
				TempRttLogger.Unknowns = unknowns.Length;
			}
		}

		public void RecordSend(uint seqId, DateTime sentTime)
		{
			var pair = new Pair(seqId, sentTime);

			// Removing before adding keeps at most 101 entries. The oldest send is forgotten, so
			// an ack for it no longer matches.
			if (this.list.Count > 100) // Plenty
				this.list.RemoveFirst();
			
			this.list.AddLast(pair);

			// Only the first send after an ack becomes the reference; later sends leave it
			// unchanged.
			if (this.referencePair == null)
				this.referencePair = pair;
		}

		private void RecordAck(uint seqId, DateTime ackedTime)
		{
			var node = this.list.First;

			// Every node before the match is removed, so later acks for older ids find nothing. If
			// the id is absent, the whole list is emptied. The matched entry itself stays in the
			// list.
			while (node != null && node.Value.SeqId != seqId)
			{
				node = node.Next;
				this.list.RemoveFirst();
			}

			if (node == null) return;

			var pair = node.Value;
			// Any matched ack clears the reference, even an ack for a later send; the next
			// RecordSend sets a new one.
			this.referencePair = null;

			this.aggRtt = AggregateTime(ackedTime, pair.SentTime, aggRtt, 0.7f);

			TempRttLogger.Time = this.aggRtt;
		}

		#endregion Functions

		#region Structs

		private struct Pair
		{
			public Pair(uint seqId, DateTime sentTime)
			{
				// Assigning the default value first lets this struct constructor use the
				// auto-property setters, which C# otherwise rejects until all fields are assigned.
				this = new Pair();

				SeqId = seqId;
				SentTime = sentTime;
			}

			public DateTime SentTime { get; private set; }

			public uint SeqId { get; private set; }
		}

		#endregion Structs
	}
}
