/*
 * Player snapshot carried inside messages. YB gathers it from JPB.QB and JPB.VB. The reader
 * constructor decodes it and TB encodes it in one wire order: weapon byte, round, name, tag, cash,
 * status byte, team, equip byte.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class WLE : TY
	{
		private ushort _teamId;

		private byte _weaponId;

		private SZB _equipItem;

		private ushort _roundId;

		private string _playerName;

		private LAB _playerStatus;

		private uint _cash;

		private uint _playerTag;

		/// <summary>
		/// The parameter order differs from the wire order. Only TB and the reader constructor
		/// define the layout.
		/// </summary>
		[RF]
		public WLE(byte weaponId, ushort roundId, string playerName, uint playerTag, uint cash, LAB playerStatus, ushort teamId, SZB equipItem)
		{
			set_AC(weaponId);
			set_CC(roundId);
			set_DC(playerName);
			set_GC(playerTag);
			set_FC(cash);
			set_EC(playerStatus);
			set_ZB(teamId);
			set_BC(equipItem);
		}

		public WLE(NLE reader)
		{
			// The reads must follow TB's write order exactly; swapping any two would shift every
			// later field.
			set_AC(reader.EB());
			set_CC(reader.KB());
			set_DC(reader.LB());
			set_GC(reader.MB());
			set_FC(reader.MB());
			set_EC((LAB)reader.EB());
			set_ZB(reader.KB());
			set_BC((SZB)reader.EB());
			// The team id read from the wire is passed through YBE.GB before it is stored.
			set_ZB(YBE.GB(get_ZB()));
		}

		public static WLE YB()
		{
			OHB playerData = JPB.QB;
			GPB arenaSyncData = JPB.VB;
			byte weaponId = playerData.UB.DD;
			ushort roundId = arenaSyncData.SB;
			ushort teamId = arenaSyncData.XB;
			SZB equipItem = playerData.XB;
			string playerName = arenaSyncData.UB;
			uint playerTag = (uint)playerData.AC;
			uint cash = arenaSyncData.WB;
			LAB playerStatus = playerData.ZB;
			return new WLE(weaponId, roundId, playerName, playerTag, cash, playerStatus, teamId, equipItem);
		}

		public ushort get_ZB()
		{
			return _teamId;
		}

		private void set_ZB(ushort v)
		{
			_teamId = v;
		}

		public byte get_AC()
		{
			return _weaponId;
		}

		private void set_AC(byte v)
		{
			_weaponId = v;
		}

		public SZB get_BC()
		{
			return _equipItem;
		}

		private void set_BC(SZB v)
		{
			_equipItem = v;
		}

		public ushort get_CC()
		{
			return _roundId;
		}

		private void set_CC(ushort v)
		{
			_roundId = v;
		}

		public string get_DC()
		{
			return _playerName;
		}

		private void set_DC(string v)
		{
			_playerName = v;
		}

		public LAB get_EC()
		{
			return _playerStatus;
		}

		private void set_EC(LAB v)
		{
			_playerStatus = v;
		}

		public uint get_FC()
		{
			return _cash;
		}

		private void set_FC(uint v)
		{
			_cash = v;
		}

		public uint get_GC()
		{
			return _playerTag;
		}

		private void set_GC(uint v)
		{
			_playerTag = v;
		}

		public byte[] TB()
		{
			// Team ids above 27 are written as 0. For example, 30 is sent as 0 and 27 is sent as
			// 27.
			ushort teamId = (ushort)((get_ZB() > 27) ? 0 : get_ZB());
			return NME.MME.EB(NME.AB(get_AC()).CB(get_CC()).CB(get_DC())
				.CB(get_GC())
				.CB(get_FC())
				.CB((byte)get_EC())
				.CB(teamId)
				.CB((byte)get_BC()));
		}

		public override string ToString()
		{
			return LJF.CB("[Name:{0}]", get_DC());
		}
	}
}
