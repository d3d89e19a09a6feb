/*
 * Career-progress snapshot holding trophy ids and a view model for the progress screen.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class CareerProgressGameState
    {
        private int[] trophyIds;
        [ProtoMember(3)] public CareerProgressViewModelGameState ViewModel;

        [ProtoMember(2)]
        public int[] TrophyIds
        {
            // Never returns null; while unset it gives a new empty array.
            get => trophyIds ?? new int[0];
            set => trophyIds = value;
        }
    }
}
