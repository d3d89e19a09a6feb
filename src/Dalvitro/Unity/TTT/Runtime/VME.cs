/*
 * VME delivers a decoded message to a listener stored as a plain object. It reads the message's RD
 * and calls Dispatch with the class that owns that type byte. The case list mirrors UME.CB, so
 * when a message type is added or renumbered both switches must change. Types 0 and 2, which
 * UME.CB builds as WME and OME, have no case here, and neither does any unknown value; for those,
 * AB returns without calling the listener.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VME : FME
    {
        public VME ()
        {
        }
		
        /// <summary>
        /// The listener must be a delegate castable to Action of the case's type, normally one
        /// registered for that same message class. Any other delegate type throws
        /// InvalidCastException before the message is passed.
        /// </summary>
        static void Dispatch<A> (GXF message, object listener)
        {
            var typed = (System.Action<A>)listener;
            // Casting through object lets the conversion to the unconstrained type parameter
            // compile. At run time the message must actually be an A.
            typed.Invoke ((A)(object)message);
        }
	
        /// <summary>
        /// Each call delivers at most one message to one listener. AB keeps no state, so one
        /// instance can serve every listener.
        /// </summary>
        public void AB (GXF message, object listener)
        {
            // The type byte alone chooses the case. A message whose RD does not match its own
            // class, such as a non-KME returning 28, fails in the cast inside Dispatch.
            switch (message.RD) {
                case 32:
                    Dispatch<GLE> (message, listener);
                    break;
                case 5:
                    Dispatch<GME> (message, listener);
                    break;
                case 7:
                    Dispatch<HME> (message, listener);
                    break;
                case 9:
                    Dispatch<IME> (message, listener);
                    break;
                case 6:
                    Dispatch<JME> (message, listener);
                    break;
                case 12:
                    Dispatch<ILE> (message, listener);
                    break;
                case 28:
                    // KME reports 28 as its RD, so a KME goes to an Action of KME listener here.
                    Dispatch<KME> (message, listener);
                    break;
                case 55:
                    Dispatch<BFE> (message, listener);
                    break;
                case 33:
                    Dispatch<FKE> (message, listener);
                    break;
                case 18:
                    Dispatch<LLE> (message, listener);
                    break;
                case 11:
                    Dispatch<MLE> (message, listener);
                    break;
                case 44:
                    Dispatch<HHE> (message, listener);
                    break;
                case 22:
                    Dispatch<NLE> (message, listener);
                    break;
                case 20:
                    Dispatch<OLE> (message, listener);
                    break;
                case 49:
                    Dispatch<CFE> (message, listener);
                    break;
                case 51:
                    Dispatch<AHE> (message, listener);
                    break;
                case 47:
                    Dispatch<BHE> (message, listener);
                    break;
                case 48:
                    Dispatch<CHE> (message, listener);
                    break;
                case 53:
                    Dispatch<DHE> (message, listener);
                    break;
                case 52:
                    Dispatch<EHE> (message, listener);
                    break;
                case 46:
                    // NME reports 46 and XME reports 13. Both also implement HLE, but dispatch
                    // still uses their concrete class.
                    Dispatch<NME> (message, listener);
                    break;
                case 30:
                    Dispatch<JLE> (message, listener);
                    break;
                case 8:
                    Dispatch<ENE> (message, listener);
                    break;
                case 16:
                    Dispatch<TLE> (message, listener);
                    break;
                case 29:
                    Dispatch<KLE> (message, listener);
                    break;
                case 14:
                    Dispatch<WLE> (message, listener);
                    break;
                case 1:
                    Dispatch<PLE> (message, listener);
                    break;
                case 15:
                    Dispatch<ZLE> (message, listener);
                    break;
                case 3:
                    Dispatch<YNE> (message, listener);
                    break;
                case 4:
                    Dispatch<FHE> (message, listener);
                    break;
                case 31:
                    // TME is dispatched as one class whichever profile its payload carried; the
                    // profile itself is in TG.
                    Dispatch<TME> (message, listener);
                    break;
                case 39:
                    Dispatch<HKE> (message, listener);
                    break;
                case 40:
                    Dispatch<EKE> (message, listener);
                    break;
                case 24:
                    Dispatch<QLE> (message, listener);
                    break;
                case 54:
                    Dispatch<IHE> (message, listener);
                    break;
                case 23:
                    Dispatch<RLE> (message, listener);
                    break;
                case 36:
                    Dispatch<IKE> (message, listener);
                    break;
                case 21:
                    Dispatch<SLE> (message, listener);
                    break;
                case 34:
                    Dispatch<KKE> (message, listener);
                    break;
                case 37:
                    Dispatch<JKE> (message, listener);
                    break;
                case 19:
                    Dispatch<ULE> (message, listener);
                    break;
                case 50:
                    Dispatch<JHE> (message, listener);
                    break;
                case 10:
                    Dispatch<XLE> (message, listener);
                    break;
                case 13:
                    Dispatch<XME> (message, listener);
                    break;
                case 25:
                    Dispatch<VLE> (message, listener);
                    break;
                case 56:
                    Dispatch<KHE> (message, listener);
                    break;
                case 43:
                    Dispatch<LKE> (message, listener);
                    break;
                case 45:
                    Dispatch<LHE> (message, listener);
                    break;
                case 17:
                    Dispatch<YLE> (message, listener);
                    break;
                case 26:
                    Dispatch<AME> (message, listener);
                    break;
                case 42:
                    Dispatch<MKE> (message, listener);
                    break;
                case 35:
                    Dispatch<NKE> (message, listener);
                    break;
                case 27:
                    Dispatch<BME> (message, listener);
                    break;
                case 41:
                    // Once a case has called Dispatch, the break ends AB. An exception thrown from
                    // the listener's Invoke propagates out of AB unchanged.
                    Dispatch<YME> (message, listener);
                    break;
            }
        }
    }
}
