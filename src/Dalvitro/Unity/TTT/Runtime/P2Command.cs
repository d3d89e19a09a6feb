/*
 * Defines the command messages of a two-party protocol as sealed subclasses of P2Command, each
 * giving a one-byte CommandId and a timeout in milliseconds. Commands with a payload pair a
 * ToBytes override with a byte-array constructor. ToBytes chains Utils.Write calls and encodes the
 * result with Utils.MessageEncoding, and the constructor reads the same fields back through a
 * P2PayloadReader starting at offset 0. Field order and width in each pair must match for a round
 * trip. Commands without a payload override only the id and the timeout.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class P2CommandAcknowledged : P2Command
	{
		private readonly int? _timeout;

		/// <summary>
		/// A null timeout leaves the acknowledgement with no timeout of its own.
		/// </summary>
		public P2CommandAcknowledged(uint messageId, int? timeout = null)
		{
			_timeout = timeout;
			MessageId = messageId;
		}

		/// <summary>
		/// Payload is just the message id as a uint read from offset 0.
		/// </summary>
		public P2CommandAcknowledged(byte[] bytes)
		{
			var reader = new P2PayloadReader(bytes, 0);
			MessageId = reader.ReadUInt();
		}

		public override byte CommandId { get { return 32; } }

		public uint MessageId { get; private set; }

		/// <summary>
		/// Only the messageId constructor sets _timeout, so an acknowledgement decoded from bytes
		/// reports a null timeout.
		/// </summary>
		protected override int? TimeoutInMilliseconds { get { return _timeout; } }

		protected override byte[] ToBytes()
		{
			// Writes MessageId as a uint, matching the ReadUInt in the byte-array constructor.
			return Utils.MessageEncoding.GetBytes(Utils.Write(MessageId));
		}
	}

	/// <summary>
	/// Carries no payload, like the other commands here that override only CommandId and
	/// TimeoutInMilliseconds.
	/// </summary>
	public sealed class P2FadeOutCommand : P2Command, P2CanHaveTimeout
	{
		public override byte CommandId
		{
			get { return 12; }
		}

		protected override int? TimeoutInMilliseconds
		{
			get { return 3000; }
		}
	}

	public sealed class P2MatchmakingTimeoutCommand : P2Command, P2CanHaveTimeout
	{
		public override byte CommandId { get { return 30; } }

		protected override int? TimeoutInMilliseconds { get { return 4000; } }
	}

	public sealed class P2OpponentFoundCommand : P2Command, P2CanHaveTimeout
	{
		public override byte CommandId
		{
			get { return 29; }
		}

		protected override int? TimeoutInMilliseconds
		{
			get { return 3000; }
		}
	}

	public sealed class P2RunAwayCommand : P2Command, P2CanHaveTimeout
	{
		public P2RunAwayCommand(RunAwayCause cause)
		{
			Cause = cause;
		}

		public P2RunAwayCommand(byte[] bytes)
		{
			// Cause is read as a single byte; ToBytes writes it as a single byte.
			var reader = new P2PayloadReader(bytes, 0);
			Cause = (RunAwayCause) reader.ReadByte();
		}

		public override byte CommandId { get { return 18; } }

		public RunAwayCause Cause { get; private set; }

		protected override int? TimeoutInMilliseconds { get { return 4000; } }

		protected override byte[] ToBytes()
		{
			// The cast keeps only the low 8 bits of Cause, so a RunAwayCause value above 255 would
			// not survive the round trip; for example 256 would decode as 0.
			return Utils.MessageEncoding.GetBytes(Utils.Write((byte) Cause));
		}
	}

	public sealed class P2RunAwayHostCommand : P2Command, P2CanHaveTimeout
	{
		public override byte CommandId
		{
			get { return 11; }
		}

		protected override int? TimeoutInMilliseconds
		{
			get { return 3000; }
		}
	}

	public sealed class P2AliveCommand : P2Command
	{
		public override byte CommandId
		{
			get { return 22; }
		}

		/// <summary>
		/// Not marked P2CanHaveTimeout, yet it declares the shortest timeout in this file at 500
		/// ms.
		/// </summary>
		protected override int? TimeoutInMilliseconds
		{
			get { return 500; }
		}
	}

	/// <summary>
	/// Five single bytes in fixed order; role, level, prestige and skin each must fit in 0..255.
	/// </summary>
	public sealed class P2RoleMessage: P2Command, P2CanHaveTimeout, IP2OpponentDetails
	{
		public P2RoleMessage(byte ownRole, byte opponentRole, byte level, byte prestige, byte skinId)
		{
			OwnRole = ownRole;
			OpponentRole = opponentRole;
			Level = level;
			Prestige = prestige;
			SkinId = skinId;
		}

		public P2RoleMessage(byte[] bytes)
		{
			var reader = new P2PayloadReader(bytes, 0);
			
			// Read order must match ToBytes: own role, opponent role, level, prestige, skin.
			OwnRole = reader.ReadByte();
			OpponentRole = reader.ReadByte();
			Level = reader.ReadByte();
			Prestige = reader.ReadByte();
			SkinId = reader.ReadByte();
		}

		public override byte CommandId
		{
			get { return 20; }
		}

		protected override int? TimeoutInMilliseconds { get { return 1000; } }

		public byte OwnRole { get; private set; }
		public byte OpponentRole { get; private set; }
		public byte Level { get; private set; }
		public byte Prestige { get; private set; }
		public byte SkinId { get; private set; }

		protected override byte[] ToBytes()
		{
			// Each Write gets one byte, and the chain order is the one the byte-array constructor
			// reads.
			return Utils.MessageEncoding.GetBytes(Utils.Write(OwnRole).Write(OpponentRole).Write(Level).Write(Prestige).Write(SkinId));
		}
	}
}
