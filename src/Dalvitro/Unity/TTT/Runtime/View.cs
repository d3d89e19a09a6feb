/*
 * Turns reputation records into display rows. RQC maps each PZB to an SQC, copying r.FC as the
 * rank and r.CC as the reputation, and sets the flag HB from comparing r.FC with the user id. SQC
 * formats the number and turns the category code into three exclusive flags.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Toolbox;
	using System.Collections.Generic;
	using System.Linq;
	using CatlikeCoding.TextBox;
	using Dalvitro.Unity;
	using global::Dalvitro.Unity.TTT.DTO;
	using global::Dalvitro.Unity.TTT.Resource;
	using global::Dalvitro.Unity.TTT.Serializer;
	using global::Dalvitro.Unity.TTT.Contracts;

	public sealed class RQC
	{
		private SQC[] AB;

		public RQC(int userId, IEnumerable<PZB> reputations)
		{
			// ToArray runs the projection once, so the rows are fixed at construction.
			this.BB = reputations.Select(r => new SQC(r.FC, r.CC, r.FC <= userId, r.DC)).ToArray();
		}

		public SQC[] BB
		{
			get
			{
				return this.AB;
			}

			private set
			{
				this.AB = value;
			}
		}
	}

	public sealed class SQC
	{
		public SQC(int rank, int reputation, bool isPlayer, int category)
		{
			this.HB = isPlayer;
			this.MB = rank;
			// 1234567 becomes "1,234,567", and zero gives an empty string.
			this.NB = reputation.ToString("#,###,###");
			this.KB = true;
			// Codes 3, 2 and 1 set IB, LB and JB respectively; any other code leaves all three
			// false.
			this.IB = category == 3;
			this.LB = category == 2;
			this.JB = category == 1;
		}

		public bool HB { get; private set; }

		public bool IB { get; private set; }

		public bool JB { get; private set; }

		public bool KB { get; private set; }

		public bool LB { get; private set; }

		public int MB { get; private set; }

		public string NB { get; private set; }
	}
}
