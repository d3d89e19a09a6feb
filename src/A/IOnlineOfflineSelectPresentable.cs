using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// The page for choosing between offline and online play: a notice that online play is not
/// available, going offline, declining online play, and going online.
/// </summary>
public interface IOnlineOfflineSelectPresentable : LW, DW, IDisposable
{
    void ShowOnlineUnavailable();

    void GoOffline();

    void DeclineOnline();

    void GoOnline();
}
