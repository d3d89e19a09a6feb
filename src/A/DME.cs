/*
 * Message with id 31 that wraps a WY value. The byte constructor reads a leading kind byte and
 * builds SME for 1, TME for 2 or UME for 3.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class DME : JEE
	{
		private WY _data;

		public override byte RD
		{
			get
			{
				return 31;
			}
		}

		public WY get_TG()
		{
			return _data;
		}

		private void set_TG(WY v)
		{
			_data = v;
		}

		public DME(WY data)
		{
			set_TG(data);
		}

		public DME(byte[] buffer)
		{
			NLE reader = new NLE(buffer, 0);
			byte kind = reader.EB();
			// Any other kind byte leaves _data unset.
			switch (kind)
			{
			case 1:
				set_TG(new SME());
				break;
			case 2:
				set_TG(new TME(reader));
				break;
			case 3:
				set_TG(new UME(reader));
				break;
			}
		}

		protected override byte[] TD()
		{
			// Writes the data's UB before the data itself, matching the kind byte the byte
			// constructor reads first.
			return NME.MME.EB(NME.AB(get_TG().UB).CB((TY)get_TG()));
		}
	}
}
