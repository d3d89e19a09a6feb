/*
 * HAB indexer named BB in metadata; CB returns a bool for one index and DB returns an array.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface FAB {
        [IndexerName("BB")]
        HAB this[int index] { get; }

        bool CB(int index);
        HAB[] DB(params int[] indices);
    }
}
