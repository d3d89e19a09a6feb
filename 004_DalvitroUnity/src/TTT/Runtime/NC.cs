namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An item paired with an integer weight used by SC for random picking.
    /// </summary>
    public sealed class NC< A >
    {
        private A item;
        private int weight;

        public NC( int weight, A item )
        {
            DB = weight;
            CB = item;
        }

        public A CB { get { return item; } private set { item = value; } }

        public int DB { get { return weight; } private set { weight = value; } }
    }
}
