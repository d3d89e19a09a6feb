/*
 * Defines the easy CPU opponent for the most-returns event as a series of shot profiles.
 * InitialCharacter sets a single straight forehand service and a single conservative centre
 * return. MutateCharacter then replaces the inherited character's service and return lists at
 * fixed return counts, moving through profiles A to E. Each profile is a pair of weighted lists of
 * shot factories.
 */
using Dalvitro.Unity.Collections;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns
{
    public class MostReturnsEasyCpuCharacterMutator : MostReturnsCpuCharacterMutator
    {
        public MostReturnsEasyCpuCharacterMutator(float playerSpeed)
            : base(playerSpeed)
        { }

        protected override void InitialCharacter()
        {
            // The starting profile has one option in each list, so the CPU's first shots do not
            // vary in type.
            character.Services = new WeightedList<ICpuServiceShotFactory>(new ForehandRandomStraightServiceFactory(0f));

            character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new ConservativeReturnFactory(0.5f, Sides.Centre));
        }

        protected override void MutateCharacter(int returns)
        {
            // Only exact counts of 3, 10, 15, 20 and 25 change the profile. Any other count keeps
            // the current lists, so a profile stays until the next listed count.
            switch (returns)
            {
                case 3:
                    CreateCharacterA();
                    break;
                case 10:
                    CreateCharacterB();
                    break;
                case 15:
                    CreateCharacterC();
                    break;
                case 20:
                    CreateCharacterD();
                    break;
                case 25:
                    CreateCharacterE();
                    break;
            }
        }

        private void CreateCharacterA()
        {
            M.Log("Switching to A");

            // Profile A adds a cross-court service beside the straight one and mixes conservative
            // returns with return-to-sender returns, weighted 30 and 50.
            character.Services = new WeightedList<ICpuServiceShotFactory>(
                new ForehandRandomStraightServiceFactory(0.3f, 0.6f).Weighted(20),
                new ForehandCrossCourtServiceFactory(0f, 0.2f).Weighted(10));

            character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new ConservativeReturnFactory(0.5f, Sides.Any).Weighted(30),
                new ReturnToSenderReturnFactory(0.5f).Weighted(50));
        }

        private void CreateCharacterB()
        {
            M.Log("Switching to B");

            character.Services = new WeightedList<ICpuServiceShotFactory>(
                new ForehandRandomStraightServiceFactory(0.3f, 0.6f).Weighted(10),
                new ForehandCrossCourtServiceFactory(0f, 0.2f).Weighted(10));

            // Profile B drops conservative returns and brings in short returns, using two
            // short-return factories with different first arguments at equal weight.
            character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new ReturnToSenderReturnFactory(0.6f).Weighted(50),
                new ShortReturnFactory(0f, Sides.Any).Weighted(25),
                new ShortReturnFactory(0.5f, Sides.Any).Weighted(25)
            );
        }

        private void CreateCharacterC()
        {
            M.Log("Switching to C");

            // Profile C adds backhand down-the-line services and replaces return-to-sender with
            // random-placement, short and baseline returns, all at weight 20.
            character.Services = new WeightedList<ICpuServiceShotFactory>(
                new BackhandDownTheLineServiceFactory(0f, 0.3f).Weighted(20),
                new ForehandRandomStraightServiceFactory(0.3f, 0.6f).Weighted(20),
                new ForehandCrossCourtServiceFactory(0f, 0.2f).Weighted(10));

            character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new RandomPlacementReturnFactory(0.5f, Sides.Any).Weighted(20),
                new ShortReturnFactory(0.2f, Sides.Any).Weighted(20),
                new BaseLineReturnFactory(0.6f, Sides.Any).Weighted(20));
        }

        private void CreateCharacterD()
        {
            M.Log("Switching to D");

            // Profile D replaces only the returns, so the services set by profile C stay in use
            // until profile E.
            character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new BaseLineReturnFactory(0.8f).Weighted(20),
                new SideEdgeReturnFactory(0.7f).Weighted(10));
        }

        private void CreateCharacterE()
        {
            M.Log("Switching to E");

            // Profile E swaps the straight forehand service for a side-slice one and uses four
            // return types, including side-spin and mirror returns. No later count in
            // MutateCharacter replaces it.
            character.Services = new WeightedList<ICpuServiceShotFactory>(
                new BackhandDownTheLineServiceFactory(0f, 0.3f).Weighted(20),
                new ForehandSideSliceServiceFactory(0.3f, 0.6f).Weighted(20),
                new ForehandCrossCourtServiceFactory(0f, 0.2f).Weighted(10));

            character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(0.6f, 0.5f, 0.8f).Weighted(30),
                new MirrorReturnFactory(0.6f).Weighted(20),
                new BaseLineReturnFactory(1f).Weighted(20),
                new SideEdgeReturnFactory(0.7f).Weighted(20));
        }
    }
}
