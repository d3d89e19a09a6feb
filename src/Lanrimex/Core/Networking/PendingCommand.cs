/*
 * Follows one sent command until it is acked, finally nacked, timed out or cancelled; after that
 * IsPending is false and every Try method does nothing. TryAck and TryNack look for the command's
 * current seqId in the arrays they are given. A nack within the retry limit hands the instance
 * back through the requeue callback instead of failing it.
 */
using System;


namespace Lanrimex.Core.Networking
{
	public class PendingCommand
	{
		#region Members

		private readonly ICommand command;
		private readonly Action<PendingCommand> requeue;

		private int retryCount;
		private DateTime sentTime;
		private uint seqId;

		#endregion Members

		#region Constructor

		public PendingCommand(uint seqId, ICommand command, Action<PendingCommand> requeue)
		{
			this.seqId = seqId;
			this.command = command;
			this.requeue = requeue;
			this.sentTime = UtcClock.Now;
			this.IsPending = true;
		}

		#endregion Constructor

		#region Properties

		public ICommand Command
		{
			get { return this.command; }
		}

		public bool IsPending { get; private set; }

		#endregion Properties

		#region Functions

		public void TryAck(uint[] acks)
		{
			if (!this.IsPending)
				return;

			// A cancelled command simply stops being pending; Ack, Nack and TimeOut are not
			// called.
			if (this.command.IsCancelled)
			{
				this.IsPending = false;
				return;
			}

			foreach (var ack in acks)
			{
				if (this.seqId == ack)
				{
					this.IsPending = false;
					this.command.Ack();
					break;
				}
			}
		}

		public void TryNack(uint[] nacks)
		{
			if (!this.IsPending)
				return;

			if (this.command.IsCancelled)
			{
				this.IsPending = false;
				return;
			}

			foreach (var nack in nacks)
			{
				if (this.seqId == nack)
				{
					// A null Retries means no limit. With Retries 2, the first two nacks requeue
					// (retryCount becomes 1, then 2) and the third calls Nack.
					if (this.command.Retries == null || this.retryCount < this.command.Retries)
					{
						this.retryCount++;
						this.requeue(this);
					}
					else
					{
						this.IsPending = false;
						this.command.Nack();
					}

					break;
				}
			}
		}

		public void TryTimeOut()
		{
			if (!this.IsPending) return;
			if (this.command.Ttl == null) return;

			if (this.command.IsCancelled)
			{
				this.IsPending = false;
				return;
			}

			var now = UtcClock.Now;
			// sentTime is fixed at construction and not reset on requeue, so Ttl milliseconds
			// count from creation. A null Ttl returns earlier and never times out.
			var timeOutTime = this.sentTime.AddMilliseconds((int) this.command.Ttl);

			if (now < timeOutTime) return;

			this.IsPending = false;
			this.command.TimeOut();
		}

		/// <summary>
		/// Matching uses only the current seqId, so after a resend the new id must be set here for
		/// its ack or nack to be recognised.
		/// </summary>
		public void UpdateSeqId(uint seqId)
		{
			this.seqId = seqId;
		}

		#endregion Functions
	}
}
