/*
 * Carries an int EC and a flag DC, both fixed at construction. CC is always the negation of DC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PU : CD
    {
        private int number;
        private bool flag;

        public PU(int value, bool isSet)
        {
            EC = value;
            DC = isSet;
        }

        public bool CC { get { return !DC; } }
        public bool DC { get { return flag; } private set { flag = value; } }
        public int EC { get { return number; } private set { number = value; } }
    }
}
