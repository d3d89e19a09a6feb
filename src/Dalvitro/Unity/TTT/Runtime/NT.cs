/*
 * Value struct pairing a name EB with a count FB, which ToString renders as "name|count". Static
 * DB joins the ToString text of any XU items with the given separator.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public struct NT
    {
        private string name;
        private int count;

        public static string DB(IEnumerable<XU> items, string separator)
        {
            return string.Join(separator, items.Select(n => n.ToString()).ToArray());
        }

        public string EB
        {
            get { return name; }
            private set { name = value; }
        }

        public int FB
        {
            get { return count; }
            private set { count = value; }
        }

        public override string ToString()
        {
            return "{0}|{1}".BB(EB, FB);
        }
    }
}
