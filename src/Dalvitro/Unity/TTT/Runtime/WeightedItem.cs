/*
 * Pairs an item of any type with an integer weight; both are set only by the constructor because
 * the setters are private, so the pair never changes afterwards.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WeightedItem< A >
    {
        private A item;
        private int weight;

        public WeightedItem( int weight, A item )
        {
            Weight = weight;
            Item = item;
        }

        public A Item { get { return item; } private set { item = value; } }

        public int Weight { get { return weight; } private set { weight = value; } }
    }
}
