/*
 * Message with id 46 that holds exactly five QG targets. They are written and read in index order
 * 0 to 4, and GE is 4000.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class XLE : KEE, RKE
	{
		private QG[] _targets;

		public override byte RD
		{
			get
			{
				return 46;
			}
		}

		public QG[] get_SG()
		{
			return _targets;
		}

		private void set_SG(QG[] v)
		{
			_targets = v;
		}

		public XLE(QG pos1, QG pos2, QG pos3, QG pos4, QG pos5)
		{
			set_SG(new QG[5] { pos1, pos2, pos3, pos4, pos5 });
		}

		public XLE(byte[] buffer)
		{
			NLE reader = new NLE(buffer, 0);
			set_SG(new QG[5]
			{
				reader.IB(),
				reader.IB(),
				reader.IB(),
				reader.IB(),
				reader.IB()
			});
		}

		public override string ToString()
		{
			// Indexes 0 to 4 directly, so the array must hold five entries.
			return JK.BB("GlassTableTargetsMessage:\r\n    Pos[0]: {0}\r\n    Pos[1]: {1}\r\n    Pos[2]: {2}\r\n    Pos[3]: {3}\r\n    Pos[4]: {4}", get_SG()[0], get_SG()[1], get_SG()[2], get_SG()[3], get_SG()[4]);
		}

		protected override byte[] TD()
		{
			return NME.MME.EB(NME.AB(get_SG()[0]).CB(get_SG()[1]).CB(get_SG()[2])
				.CB(get_SG()[3])
				.CB(get_SG()[4]));
		}

		protected override int? GE
		{
			get
			{
				return 4000;
			}
		}
	}
}
