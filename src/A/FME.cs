/*
 * Delivers a received message to a handler that is passed in as a plain object. AB switches on the
 * message id RD and chooses the concrete type. BB casts the handler to Action of that type, casts
 * the message to it, and calls the handler. The handler must be an Action of exactly the type for
 * that id, or the cast throws.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class FME : PLE
	{
		public FME()
		{
		}

		/// <summary>
		/// The detour through object lets the generic cast compile. A message that is not a T
		/// throws InvalidCastException.
		/// </summary>
		private static void BB<T>(WJF message, object handler)
		{
			((Action<T>)handler)((T)(object)message);
		}

		public void AB(WJF message, object handler)
		{
			// Covers the same ids as EME.CB except 0 and 2, which match no case and reach no
			// handler. For example, id 31 casts the message to DME and calls an Action<DME>.
			switch (message.RD)
			{
			case 32:
				BB<QKE>(message, handler);
				break;
			case 5:
				BB<QLE>(message, handler);
				break;
			case 7:
				BB<RLE>(message, handler);
				break;
			case 9:
				BB<SLE>(message, handler);
				break;
			case 6:
				BB<TLE>(message, handler);
				break;
			case 12:
				BB<SKE>(message, handler);
				break;
			case 28:
				BB<ULE>(message, handler);
				break;
			case 55:
				BB<LEE>(message, handler);
				break;
			case 33:
				BB<PJE>(message, handler);
				break;
			case 18:
				BB<VKE>(message, handler);
				break;
			case 11:
				BB<WKE>(message, handler);
				break;
			case 44:
				BB<RGE>(message, handler);
				break;
			case 22:
				BB<XKE>(message, handler);
				break;
			case 20:
				BB<YKE>(message, handler);
				break;
			case 49:
				BB<MEE>(message, handler);
				break;
			case 51:
				BB<KGE>(message, handler);
				break;
			case 47:
				BB<LGE>(message, handler);
				break;
			case 48:
				BB<MGE>(message, handler);
				break;
			case 53:
				BB<NGE>(message, handler);
				break;
			case 52:
				BB<OGE>(message, handler);
				break;
			case 46:
				BB<XLE>(message, handler);
				break;
			case 30:
				BB<TKE>(message, handler);
				break;
			case 8:
				BB<OME>(message, handler);
				break;
			case 16:
				BB<DLE>(message, handler);
				break;
			case 29:
				BB<UKE>(message, handler);
				break;
			case 14:
				BB<GLE>(message, handler);
				break;
			case 1:
				BB<ZKE>(message, handler);
				break;
			case 15:
				BB<JLE>(message, handler);
				break;
			case 3:
				BB<INE>(message, handler);
				break;
			case 4:
				BB<PGE>(message, handler);
				break;
			case 31:
				BB<DME>(message, handler);
				break;
			case 39:
				BB<RJE>(message, handler);
				break;
			case 40:
				BB<OJE>(message, handler);
				break;
			case 24:
				BB<ALE>(message, handler);
				break;
			case 54:
				BB<SGE>(message, handler);
				break;
			case 23:
				BB<BLE>(message, handler);
				break;
			case 36:
				BB<SJE>(message, handler);
				break;
			case 21:
				BB<CLE>(message, handler);
				break;
			case 34:
				BB<UJE>(message, handler);
				break;
			case 37:
				BB<TJE>(message, handler);
				break;
			case 19:
				BB<ELE>(message, handler);
				break;
			case 50:
				BB<TGE>(message, handler);
				break;
			case 10:
				BB<HLE>(message, handler);
				break;
			case 13:
				BB<HME>(message, handler);
				break;
			case 25:
				BB<FLE>(message, handler);
				break;
			case 56:
				BB<UGE>(message, handler);
				break;
			case 43:
				BB<VJE>(message, handler);
				break;
			case 45:
				BB<VGE>(message, handler);
				break;
			case 17:
				BB<ILE>(message, handler);
				break;
			case 26:
				BB<KLE>(message, handler);
				break;
			case 42:
				BB<WJE>(message, handler);
				break;
			case 35:
				BB<XJE>(message, handler);
				break;
			case 27:
				BB<LLE>(message, handler);
				break;
			case 41:
				BB<IME>(message, handler);
				break;
			}
		}
	}
}
