/*
 * Holds an int value with an ACD type. The type is private and is exposed only as an int through
 * EB. The parameterless constructor leaves the value at 0 and the type at its default, so EB
 * returns 0.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZBD
    {
        private int _value;
        private ACD _type;

        public ZBD()
        {
        }

        public ZBD(ACD type, int value)
        {
            CB = value;
            DB = type;
        }

        public int CB
		{
			get { return _value; }
			set { _value = value; }
		}

		private ACD DB
		{
            get { return _type; }
            set { _type = value; }
		}

		public int EB
		{
            get { return (int) DB; }
		}
    }
}
