/*
 * BB builds an FLC from a request, settings, data and three separate callbacks.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface AJC {
        FLC BB(ILC request, UKC settings, PNB data, Action onFirst, Action onSecond, Action onThird);
    }
}
