/*
 * Records two players' names, per-round and total score layouts and ZGC info at construction, in
 * read-only properties. Apply compares the two ZGC values to choose which of two views gets KB and
 * which gets JB. The nested layouts derive font size and text positions from the length of their
 * Text.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using DTO;
	using Multiplayer;
	using Lanrimex.Core;
	using Lanrimex.Unity.Core;

	public sealed class MatchSummary
	{
		public MatchSummary(ZEB owner, BFB enemy)
		{
			this.Owner = owner;
			// Both players are cast to XEB here and below, so an object that is not an XEB throws
			// InvalidCastException during construction.
			this.OwnerName = ((XEB)owner).RB.ToString();
			this.EnemyName = ((XEB)enemy).RB.ToString();
			this.Score = new ScoreLayout(((XEB)owner).QB.FB, ((XEB)enemy).QB.FB);
			this.TotalScore = new TotalScoreLayout(((XEB)owner).QB.HB, ((XEB)enemy).QB.HB);
			this.OwnerInfo = ZGC.IB((OEB)owner, default(uint?));
			this.EnemyInfo = ZGC.IB((OEB)enemy, default(uint?));
		}

		public ScoreLayout Score { get; private set; }

		public ZGC OwnerInfo { get; private set; }

		public string OwnerName { get; private set; }

		public ZGC EnemyInfo { get; private set; }

		public string EnemyName { get; private set; }

		public ZEB Owner { get; private set; }

		public TotalScoreLayout TotalScore { get; private set; }

		public ushort MyTurn
		{
			get
			{
				return ((OEB)this.Owner).NB;
			}
		}

		public void Apply(MDB ownerView, MDB enemyView)
		{
			// Only equal MB values lead to a random split; otherwise both views take JB.
			bool isSame = this.OwnerInfo.MB == this.EnemyInfo.MB;

			if (isSame)
			{
				// Random.Range with int bounds excludes the upper bound, so this yields 0 or 1
				// with even odds, and each view is equally likely to get KB.
				if (global::UnityEngine.Random.Range(0, 2) == 0)
				{
					ownerView.KB();
					enemyView.JB();

					return;
				}

				ownerView.JB();
				enemyView.KB();

				return;
			}

			ownerView.JB();
			enemyView.JB();
		}

		public sealed class ScoreLayout
		{
			public ScoreLayout(int ownerScore, int enemyScore)
			{
				this.Text = XJ.BB("{0} - {1}", new object[] { ownerScore, enemyScore });
				this.FontSize = 48;

				// Positions follow the Text length. A 6-character Text gets left x 129 and right x
				// 219, a 7-character one gets 120 and 226, and any other length gets 138 and 226;
				// y is 156 in every case.
				switch (this.Text.Length)
				{
					case 6:
						this.LeftPosition = new MG(129f, 156f);
						this.RightPosition = new MG(219f, 156f);

						return;

					case 7:
						this.LeftPosition = new MG(120f, 156f);
						this.RightPosition = new MG(226f, 156f);

						return;

					default:
						this.LeftPosition = new MG(138f, 156f);
						this.RightPosition = new MG(226f, 156f);

						return;
				}
			}

			public int FontSize { get; private set; }

			public MG LeftPosition { get; private set; }

			public MG RightPosition { get; private set; }

			public string Text { get; private set; }
		}

		public sealed class TotalScoreLayout
		{
			public TotalScoreLayout(int ownerScore, int enemyScore)
			{
				this.Text = XJ.BB("{0} - {1}", new object[] { ownerScore, enemyScore });
				// Text longer than two characters gets size 77, otherwise 102.
				this.FontSize = this.Text.Length > 2 ? 77 : 102;
			}

			public int FontSize { get; private set; }

			public string Text { get; private set; }
		}
	}
}
