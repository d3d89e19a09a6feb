/*
 * Turns seven delegates supplied to the constructor into typed get and set calls, storing every
 * value as text behind a 44-character prefix. Writes go through FC, which derives a string from
 * the key with NB, gets the prefix for the value from GB.AB and hands prefix plus value to the
 * write delegate. Reads go through EC, which returns the caller's default when the key is absent,
 * empty, too short or fails GB.BB, and reports the short and failing cases through MB and LB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanrimex.Unity;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MHB : CT
    {
        private readonly Action<string> BB;

        private readonly ZNB GB;

        private readonly Func<string, string> DB;

        private readonly Action LB;

        private readonly Action<uint> MB;

        private readonly Func<string, bool> FB;

        private readonly Func<string, string> NB;

        private readonly Action<string, string> IB;

        /// <summary>
        /// Parameters are assigned in a different order from the fields: a to NB (derives from the
        /// key), b to FB (key present), d to DB (raw read), e to IB (raw write), f to BB, g to MB
        /// and h to LB.
        /// </summary>
        public MHB(Func<string, string> a, Func<string, bool> b, Func<string, string> d, Action<string, string> e, Action<string> f, Action<uint> g, Action h)
        {
            NB = a;
            FB = b;
            DB = d;
            IB = e;
            BB = f;
            MB = g;
            LB = h;
            GB = new ZNB();
        }

        public void RB(string a)
        {
            BB(a);
        }

        public string SB(string a)
        {
            return a;
        }

        public bool TB(string a)
        {
            return FB(a);
        }

        public bool UB(string a, bool b)
        {
            // The default is turned into text with ToString and read back with Parse; an
            // unparseable stored value throws, since these three methods have no catch.
            return bool.Parse(EC(a, b.ToString()));
        }

        public float VB(string a, float b)
        {
            return float.Parse(EC(a, b.ToString()));
        }

        public int WB(string a, int b)
        {
            return int.Parse(EC(a, b.ToString()));
        }

        public IEnumerable<int> XB(string a)
        {
            IEnumerable<int> result;
            try
            {
                string text = EC(a, string.Empty);
                if (JK.CB(text))
                {
                    result = new int[0];
                }
                else
                {
                    string[] array = text.Split(new[]
                    {
                        '`'
                    });
                    // For "3`15`7" this yields 3, 15 and 7; Select is deferred, so each int.Parse
                    // runs only when the caller enumerates the result.
                    result = array.Select<string, int>(int.Parse);
                }
            }
            catch (Exception a2)
            {
                LHB.CB(a2);
                result = new int[0];
            }
            return result;
        }

        public string YB(string a, string b)
        {
            return EC(a, b);
        }

        public void ZB(string a, bool b)
        {
            FC(a, b.ToString());
        }

        public void AC(string a, float b)
        {
            FC(a, b.ToString());
        }

        public void BC(string a, int b)
        {
            FC(a, b.ToString());
        }

        /// <summary>
        /// An empty list removes the stored key, so reading it back returns an empty list.
        /// </summary>
        public void CC(string a, IEnumerable<int> b)
        {
            string text = string.Join(@"`", b.Select(x => x.ToString()).ToArray());
            if (JK.CB(text))
            {
                BB(a);
                return;
            }
            FC(a, text);
        }

        public void DC(string a, string b)
        {
            FC(a, b);
        }

        private string EC(string a, string b)
        {
            if (!FB(a))
            {
                return b;
            }
            string text = DB(a);
            if (JK.CB(text))
            {
                return b;
            }
            // Reads assume the first 44 characters are the prefix FC wrote, so GB.AB must return
            // exactly 44 characters for a value to read back.
            if (text.Length < 44)
            {
                JC(a, text);
                return b;
            }
            string b2 = text.Substring(0, 44);
            string text2 = text.Substring(44);
            string a2 = NB(a);
            bool flag = !GB.BB(text2, a2, b2);
            if (flag)
            {
                IC(a);
                return b;
            }
            return text2;
        }

        private void IC(string a)
        {
            try
            {
                TL.JB(@"Security: Hash failed for key [{0}]", a);
                LB();
            }
            catch (Exception a2)
            {
                LHB.CB(a2);
            }
        }

        private void JC(string a, string b)
        {
            try
            {
                TL.JB(@"Security: Hash missing for key [{0}]   [{1}]", a, b);
                // Only the length of the stored text, not the text itself, is passed to MB.
                int length = (b ?? string.Empty).Length;
                MB((uint) length);
            }
            catch (Exception a2)
            {
                LHB.CB(a2);
            }
        }

        private void FC(string a, string b)
        {
            string a2 = NB(a);
            string a3 = GB.AB(b, a2);
            string text = a3 + b;
            IB(a, text);
        }
    }
}
