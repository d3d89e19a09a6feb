/*
 * Acts as a fixed registry of 32 IQB implementations. The indexer builds a new instance of the
 * type tied to an index on every access, and CB collects indexes 0 through AB - 1 into an array in
 * index order. Nothing is cached, so two reads of the same index give two separate objects.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SRB
    {
        /// <summary>
        /// Matches the 32 indexes the indexer covers; raising it without adding cases would fill
        /// the extra CB slots with MQB.
        /// </summary>
        public readonly int AB = 32;

        public IQB this[int index]
        {
            get
            {
                switch (index)
                {
                    // Index 0 and every index outside 1 to 31, including negatives and 32 or more,
                    // land here and return MQB.
                    default:
                        return new MQB();
                    case 1:
                        return new NQB();
                    case 2:
                        return new OQB();
                    case 3:
                        return new PQB();
                    case 4:
                        return new QQB();
                    case 5:
                        return new RQB();
                    case 6:
                        return new SQB();
                    case 7:
                        return new TQB();
                    case 8:
                        return new UQB();
                    case 9:
                        return new VQB();
                    case 10:
                        return new WQB();
                    case 11:
                        return new XQB();
                    case 12:
                        return new YQB();
                    case 13:
                        return new ZQB();
                    case 14:
                        return new ARB();
                    case 15:
                        return new BRB();
                    case 16:
                        return new CRB();
                    case 17:
                        return new DRB();
                    case 18:
                        return new ERB();
                    case 19:
                        return new FRB();
                    case 20:
                        return new GRB();
                    case 21:
                        return new HRB();
                    case 22:
                        return new IRB();
                    case 23:
                        return new JRB();
                    case 24:
                        return new KRB();
                    case 25:
                        return new LRB();
                    case 26:
                        return new MRB();
                    case 27:
                        return new NRB();
                    case 28:
                        return new ORB();
                    case 29:
                        return new PRB();
                    case 30:
                        return new QRB();
                    case 31:
                        // Index 31 is RRB, the last entry CB returns.
                        return new RRB();
                }
            }
        }

        public IQB[] CB()
        {
            var list = new List<IQB>();
            // With AB at 32, the array holds MQB at index 0, NQB at 1 and RRB at 31.
            for (int i = 0; i < AB; i++) {
                list.Add(this[i]);
            }
            return list.ToArray();
        }
    }
}
