/*
 * Creates a CpuPlayer and records faults and returns.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    public interface ISquaresCpuCharacterMutator
    {
        CpuPlayer CreatePlayer();

        void RecordFault();

        void RecordReturn();
    }
}
