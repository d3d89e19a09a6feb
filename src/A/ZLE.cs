/*
 * Match settings record: arena, game mode, minimum and maximum players, an automatic-bot byte and
 * two flags. TB writes the arena as a byte, then mode, minimum, maximum, bots and the two bools,
 * and the reader constructor reads them back in that order. This wire order differs from the order
 * of the constructor's parameters.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class ZLE : TY
	{
		private MDD _arena;

		private byte _gameMode;

		private byte _minimumPlayers;

		private byte _maximumPlayers;

		private bool _enableLastPlayerOut;

		private bool _skipLeaveRound;

		private byte _playWithAutomaticBots;

		public ZLE(MDD arena, byte gameMode, byte minimumPlayers, byte maximumPlayers, bool enableLastPlayerOut, bool skipLeaveRound, byte playWithAutomaticBots)
		{
			set_HC(arena);
			set_IC(gameMode);
			set_JC(minimumPlayers);
			set_KC(maximumPlayers);
			set_WB(enableLastPlayerOut);
			set_LC(skipLeaveRound);
			set_MC(playWithAutomaticBots);
		}

		public ZLE(NLE reader)
		{
			// The arena travels as a single byte. Its UC value is cast to byte on write and turned
			// back into an MDD through MDD.FC on read.
			set_HC(MDD.FC(reader.EB()));
			set_IC(reader.EB());
			set_JC(reader.EB());
			set_KC(reader.EB());
			// The bot byte is read before the two bools, matching TB. Reading it after them would
			// mix up the flags.
			set_MC(reader.EB());
			set_WB(reader.DB());
			set_LC(reader.DB());
		}

		public MDD get_HC()
		{
			return _arena;
		}

		private void set_HC(MDD v)
		{
			_arena = v;
		}

		public byte get_IC()
		{
			return _gameMode;
		}

		private void set_IC(byte v)
		{
			_gameMode = v;
		}

		public byte get_JC()
		{
			return _minimumPlayers;
		}

		private void set_JC(byte v)
		{
			_minimumPlayers = v;
		}

		public byte get_KC()
		{
			return _maximumPlayers;
		}

		private void set_KC(byte v)
		{
			_maximumPlayers = v;
		}

		public bool get_WB()
		{
			return _enableLastPlayerOut;
		}

		private void set_WB(bool v)
		{
			_enableLastPlayerOut = v;
		}

		public bool get_LC()
		{
			return _skipLeaveRound;
		}

		private void set_LC(bool v)
		{
			_skipLeaveRound = v;
		}

		public byte get_MC()
		{
			return _playWithAutomaticBots;
		}

		private void set_MC(byte v)
		{
			_playWithAutomaticBots = v;
		}

		public byte[] TB()
		{
			return NME.MME.EB(NME.AB((byte)get_HC().UC).CB(get_IC()).CB(get_JC())
				.CB(get_KC())
				.CB(get_MC())
				.CB(get_WB())
				.CB(get_LC()));
		}

		public override string ToString()
		{
			return LJF.CB("[MatchData-> Arena:{0}]", get_HC());
		}
	}
}
