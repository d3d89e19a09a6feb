/*
 * Mini-game view contract with a single EnterArena call taking the rotation flag, both players and
 * an oc callback.
 */
using System;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.UI.MiniGames
{
    public interface IMiniGamePresentable
    {
        void EnterArena(bool rotated, IMatchPlayer1 player1, IMatchPlayer2 player2, Action oc);
    }
}
