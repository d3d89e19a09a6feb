/*
 * Keeps a fixed array of nine LNB entries built from one CT. Their keys run from "Career.Bats.00"
 * to "Career.Bats.08", and only entry 0 gets true. AD writes the array and BD reads it back under
 * the same key "b", so the two keys must stay equal.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JNB : THB, INB
    {
        private readonly LNB[] bats;
        private static string cachedKey;

        public JNB(CT progress)
        {
            this.bats = new[]
                      {
                          new LNB(0, progress, true, "Career.Bats.00"), new LNB(1, progress, false, "Career.Bats.01"), new LNB(2, progress, false, "Career.Bats.02"), new LNB(3, progress, false, "Career.Bats.03"), new LNB(4, progress, false, "Career.Bats.04"), new LNB(5, progress, false, "Career.Bats.05"), new LNB(6, progress, false, "Career.Bats.06"), new LNB(7, progress, false, "Career.Bats.07"), new LNB(8, progress, false, "Career.Bats.08")
                      };
        }

        // <instance properties>
        public KNB this[int index]
        {
            get
            {
                // The index goes through GK.EB with bounds 0 and Length - 1, which is 8, before
                // the lookup.
                index = GK.EB(index, 0, this.bats.Length - 1);
                return this.bats[index];
            }
        }

        public byte DD
        {
            get
            {
                // Scans downward and returns the highest index whose FD is true. With FD true at
                // 0, 2 and 5 the result is 5; with none true it returns 0.
                for (int index = this.bats.Length - 1; index >= 0; --index)
                {
                    if (this.bats[index].FD)
                    {
                        return (byte)index;
                    }
                }

                return 0;
            }
        }

        // <instance methods>
        public void AD(AOB writer)
        {
            writer.LB("b", this.bats);
        }

        public void BD(DOB reader)
        {
            reader.EB("b", this.bats);
        }
    }
}
