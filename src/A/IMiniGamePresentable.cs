/*
 * Single EnterArena method that takes a flag, a JX and LX pair, and a completion callback.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface IMiniGamePresentable
{
    void EnterArena(bool flag, JX state, LX details, Action callback);
}
