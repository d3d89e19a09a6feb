using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen offering many prompts; the calls with two callbacks, P1NeedsToUpgrade and
/// PromptToConnect, take one callback per choice.
/// </summary>
public interface ILocalLobbyPresentable : LW, DW, IDisposable
{
    /// <summary>
    /// AnimateDialogueOut's callback is optional and null by default.
    /// </summary>
    void AnimateDialogueOut(Action callback = null);

    void AnimateOutWhenDiscovering(Action callback);

    void ConnectingP2();

    void Discovering();

    void ErrorDuringDiscovery(Action callback);

    void InvitationDeclined(string text, Action callback);

    void NoWifi(Action callback);

    void P1NeedsToUpgrade(string text, Action onFirst, Action onSecond);

    void P2NeedsToUpgrade(string text, Action callback);

    void P2Ready(Action callback);

    void PromptToConnect(string text, Action onFirst, Action onSecond);

    void TimedOutAccepting(string text, Action callback);

    void TimedOutHandshaking(string text, Action callback);

    void TimedOutWaitingForP2ToAccept(string text, Action callback);

    void UpdateMatchMakingCard();

    void WaitingForP2ToAccept(string text, Action callback);
}
