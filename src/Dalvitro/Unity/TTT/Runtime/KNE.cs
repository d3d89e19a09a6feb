/*
 * Payload with type byte 3 that carries an optional byte and two plain bytes and is serialised as
 * exactly three bytes through the DNE writer.
 */
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class KNE : AAB, XZ
	{
		private byte? _optionalValue;
		private byte _secondValue;
		private byte _thirdValue;

		public KNE(byte? optionalValue, byte secondValue, byte thirdValue)
		{
			HC = optionalValue;
			NC = secondValue;
			JC = thirdValue;
		}

		public KNE(DME reader)
		{
			byte encoded = reader.EB();

			// Zero means absent, and any other value is shifted down by one, so an encoded 5 reads
			// as 4.
			HC = encoded == 0 ? null : (byte?) (encoded - 1);
			NC = reader.EB();
			JC = reader.EB();
		}

		public byte? HC
		{
			get { return _optionalValue; }
			private set { _optionalValue = value; }
		}

		public byte NC
		{
			get { return _secondValue; }
			private set { _secondValue = value; }
		}

		public byte JC
		{
			get { return _thirdValue; }
			private set { _thirdValue = value; }
		}

		public byte UB
		{
			get { return (byte) 3; }
		}

		public byte[] TB()
		{
			// Reverses the reader's shift: null becomes 0 and 4 becomes 5.
			byte encoded = HC == null ? (byte) 0 : (byte) (HC.Value + 1);

			return DNE.CNE.EB(DNE.AB(encoded).CB(NC).CB(JC));
		}
	}
}
