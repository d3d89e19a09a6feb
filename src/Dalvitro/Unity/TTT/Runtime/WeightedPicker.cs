using System;
using System.Collections.Generic;

using Random = UnityEngine.Random;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Picks items at random in proportion to their weights; one item or one WeightedItem always gives that
    /// item without a roll.
    /// </summary>
    public sealed class WeightedPicker< A >
    {
        // Functional approach for weighted list
        private readonly Func< A > selector;

        private int count;

        public WeightedPicker( A item )
        {
            this.selector = () => item;
            Count = 1;
        }

        public WeightedPicker( WeightedItem< A > item )
        {
            this.selector = () => item.Item;
            Count = 1;
        }

        // Variadic version comtains at least one item
        public WeightedPicker( WeightedItem< A > first, params WeightedItem< A >[] rest )
        {
            var list = new WeightedList( first, rest );
            this.selector = list.Pick;
            Count = list.Count;
        }

        /// <summary>
        /// A null or empty list leaves no selector, so Pick then throws a NullReferenceException and
        /// Count stays zero.
        /// </summary>
        public WeightedPicker( IList< WeightedItem< A > > items )
        {
            if ( items == null || items.Count == 0 )
                return;

            if ( items.Count == 1 )
            {
                this.selector = () => items[ 0 ].Item;
                Count = 1;
            }
            else
            {
                var list = new WeightedList( items );
                this.selector = list.Pick;
                Count = list.Count;
            }
        }

        public int Count { get { return count; } private set { count = value; } }

        public A Pick() => this.selector();
        // Inner class that implements this weighted list
        private sealed class WeightedList
        {
            private readonly IList< WeightedItem< A > > items;

            private float totalWeight;
            private int count;

            /// <summary>
            /// The source list is copied, so later changes to it do not affect picks.
            /// </summary>
            public WeightedList( IList< WeightedItem< A > > source )
            {
                if ( source.Count == 0 )
                    throw new ArgumentException( "Empty list. WeightedList requires the list contain at least one item." );
                items = new List< WeightedItem< A > >();
                AddItems( source );
            }

            // This allows for the first item to be specified separately from the variadic part of the constructor,
            // to eliminate a constructor having a single parameter, which would cause confusion between a source list as
            // a single parameter, and a source WeightedItem<A> object as a single parameter.
            // It also allows this single-item-specified instance to be type checked as distinctly containing at least one item.
            public WeightedList( WeightedItem< A > first, IEnumerable< WeightedItem< A > > rest )
            {
                items = new List< WeightedItem< A > >();
                items.Add( first );
                totalWeight = first.Weight;
                AddItems( rest );
            }

            public int Count { get { return count; } private set { count = value; } }

            public A Pick()
            {
                // Example: weights 1 and 3 give a total of 4; a roll up to 1 picks the first item,
                // above 1 up to 4 the second.
                var roll = Random.Range( 0, totalWeight );
                var cumulative = 0;

                foreach ( var item in items )
                {
                    cumulative += item.Weight;
                    // A roll equal to a running total goes to the earlier item, and zero-weight
                    // items are still picked on an exact hit.
                    if ( roll <= cumulative )
                        return item.Item;
                }
                // Reached only if the roll exceeds the sum, such as when weights are negative.
                return items[ 0 ].Item;
            }

            private void AddItems( IEnumerable< WeightedItem< A > > source )
            {
                foreach ( var item in source )
                {
                    totalWeight += item.Weight;
                    items.Add( item );
                }
                Count = items.Count;
            }
        }
    }
}
