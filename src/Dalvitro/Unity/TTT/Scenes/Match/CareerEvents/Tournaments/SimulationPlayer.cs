/*
 * Pairs a CPU player with a float rank; both are fixed at construction by private setters.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
    using Models;

    public class SimulationPlayer
    {
        public SimulationPlayer(CpuPlayer player, float rank)
        {
            Player = player;
            Rank = rank;
        }

        public CpuPlayer Player { get; private set; }
        public float Rank { get; private set; }
    }
}
