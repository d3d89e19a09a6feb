/*
 * Squares bonus tracker. Configure takes int Actions for time, bonus and winner and returns the
 * interface. Faults, returns and winners are then recorded, and BonusTotal is read as an int.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    public interface ISquaresBonusController
    {
        int BonusTotal { get; }

        ISquaresBonusController Configure(Action<int> addTime, Action<int> writeBonus, Action<int> writeWinner);

        void RecordFault();

        void RecordReturn();

        void RecordWinner();
    }
}
