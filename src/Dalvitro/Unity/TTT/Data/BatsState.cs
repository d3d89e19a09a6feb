/*
 * Owns a fixed set of nine bat states, each persisted under its own "Career.Bats.NN" key, with
 * only bat 0 unlocked by default. It exposes them by index, reports the highest unlocked bat, and
 * serialises them as one array.
 */
#region using

using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Models;

#endregion

namespace Dalvitro.Unity.TTT.Data
{
	public class BatsState : IBatsState, ISerialisable
	{
		const string batsKey = "b";

		readonly BatState[] bats;

		public BatsState(IDataStore store)
		{
			bats = new[]
			{
				new BatState(0, store, true,
					"Career.Bats.00"),
				new BatState(1, store, false,
					"Career.Bats.01"),
				new BatState(2, store, false,
					"Career.Bats.02"),
				new BatState(3, store, false,
					"Career.Bats.03"),
				new BatState(4, store, false,
					"Career.Bats.04"),
				new BatState(5, store, false,
					"Career.Bats.05"),
				new BatState(6, store, false,
					"Career.Bats.06"),
				new BatState(7, store, false,
					"Career.Bats.07"),
				new BatState(8, store, false,
					"Career.Bats.08")
			};
		}

		public IBatState this[int i]
		{
			get
			{
				// The index passes through Collar with bounds 0 and 8 before the lookup.
				i = i.Collar(0, bats.Length - 1);
				return bats[i];
			}
		}

		public byte BestUnlockedBat
		{
			get
			{
				// Scanning from the last bat down means the highest unlocked index wins: with bats
				// 0, 2 and 5 unlocked it returns 5, and it returns 0 if none are unlocked.
				for (int i = bats.Length - 1; i >= 0; i--)
				{
					if (bats[i].IsUnLocked) return (byte) i;
				}

				return 0;
			}
		}

		#region Serialisation

		public void Serialise(ISerialiser serialiser)
		{
			serialiser.WriteArray(batsKey, bats);
		}

		public void Deserialise(IDeserialiser deserialiser)
		{
			deserialiser.UpdateArray(batsKey, bats);
		}

		#endregion
	}
}
