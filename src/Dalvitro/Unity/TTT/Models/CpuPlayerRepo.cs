/*
 * Maps an index from 0 to 31 to a newly created CPU player definition and can list all of them in
 * index order. The indexer is the single place that ties numbers to definition classes, and GetAll
 * builds its list by calling the indexer for every index below Count.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerRepo
    {
        /// <summary>
        /// This is an instance field, not a constant; it equals the number of switch cases (0 to
        /// 31), and GetAll uses it as its loop bound.
        /// </summary>
        public readonly int Count = 32;

        public ICpuPlayerData this[int i]
        {
            get
            {
                // Each call constructs a fresh object, so two reads of the same index return
                // different instances.
                switch (i)
                {
                    case 0: return new CpuPlayerData00();
                    case 1: return new CpuPlayerData01();
                    case 2: return new CpuPlayerData02();
                    case 3: return new CpuPlayerData03();
                    case 4: return new CpuPlayerData04();
                    case 5: return new CpuPlayerData05();
                    case 6: return new CpuPlayerData06();
                    case 7: return new CpuPlayerData07();
                    case 8: return new CpuPlayerData08();
                    case 9: return new CpuPlayerData09();
                    case 10: return new CpuPlayerData10();
                    case 11: return new CpuPlayerData11();
                    case 12: return new CpuPlayerData12();
                    case 13: return new CpuPlayerData13();
                    case 14: return new CpuPlayerData14();
                    case 15: return new CpuPlayerData15();
                    case 16: return new CpuPlayerData16();
                    case 17: return new CpuPlayerData17();
                    case 18: return new CpuPlayerData18();
                    case 19: return new CpuPlayerData19();
                    case 20: return new CpuPlayerData20();
                    case 21: return new CpuPlayerData21();
                    case 22: return new CpuPlayerData22();
                    case 23: return new CpuPlayerData23();
                    case 24: return new CpuPlayerData24();
                    case 25: return new CpuPlayerData25();
                    case 26: return new CpuPlayerData26();
                    case 27: return new CpuPlayerData27();
                    case 28: return new CpuPlayerData28();
                    case 29: return new CpuPlayerData29();
                    case 30: return new CpuPlayerData30();
                    case 31: return new CpuPlayerData31();
                }
                // Any index outside 0 to 31, including negatives, falls back to definition 0
                // instead of throwing; for example this[32] and this[-1] both return a
                // CpuPlayerData00.
                return new CpuPlayerData00();
            }
        }

        public ICpuPlayerData[] GetAll()
        {
            var cpuDatas = new List<ICpuPlayerData>();
            for (int index = 0; index < Count; index++)
                cpuDatas.Add(this[index]);
            return cpuDatas.ToArray();
        }
    }
}
