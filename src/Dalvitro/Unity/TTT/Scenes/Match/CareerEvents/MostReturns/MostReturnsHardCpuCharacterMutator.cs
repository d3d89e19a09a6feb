/*
 * Sets up a CPU opponent's shots and then makes them stronger step by step as a returns count
 * grows. InitialCharacter fills the inherited character with weighted service and return
 * factories. MutateCharacter swaps in a new set at ten fixed counts from 3 to 95. Each step method
 * overwrites only the lists it assigns, so anything it leaves alone carries over from the last
 * step that set it.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns
{
    using Dalvitro.Unity.Collections;
    using Dalvitro.Unity.TTT.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;

    /// <summary>
    /// The character instance and the calls to InitialCharacter and MutateCharacter come from
    /// outside this class; it only supplies the shot lists.
    /// </summary>
    public class MostReturnsHardCpuCharacterMutator : MostReturnsCpuCharacterMutator
    {
        /// <summary>
        /// playerSpeed goes unchanged to the base constructor and is not read here.
        /// </summary>
        public MostReturnsHardCpuCharacterMutator(float playerSpeed)
            : base(playerSpeed)
        {
        }

        /// <summary>
        /// Service weights 20, 20 and 10 sum to 50, and return weights 30, 20, 20 and 20 sum to 90.
        /// BreakOuts is not touched here, so it keeps whatever it holds until the count reaches 3.
        /// </summary>
        protected override void InitialCharacter()
        {
            this.character.Services = new WeightedList<ICpuServiceShotFactory>(
                new BackhandDownTheLineServiceFactory(0.3f, 0.7f).Weighted(20),
                new ForehandSideSliceServiceFactory(0.6f, 0.8f).Weighted(20),
                new ForehandCrossCourtServiceFactory(0.3f, 0.6f).Weighted(10));

            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(0.6f, 0.5f, 0.8f).Weighted(30),
                new MirrorReturnFactory(0.6f).Weighted(20),
                new BaseLineReturnFactory(0.6f).Weighted(20),
                new SideEdgeReturnFactory(0.7f).Weighted(20));
        }

        /// <summary>
        /// Only an exact match on one of the listed counts changes anything. Any other value, such
        /// as 0, a negative number or 19, falls through and leaves the character as it is. Each
        /// case replaces its lists instead of adding to them, so running the same count twice
        /// rebuilds the same step without stacking entries.
        /// </summary>
        protected override void MutateCharacter(int returns)
        {
            switch (returns)
            {
                case 3:
                    this.CreateCharacterF();
                    return;

                case 10:
                    this.CreateCharacterG();
                    return;

                case 20:
                    this.CreateCharacterH();
                    return;

                case 35:
                    this.CreateCharacterI();
                    return;

                case 45:
                    this.CreateCharacterJ();
                    return;

                case 55:
                    this.CreateCharacterK();
                    return;

                case 65:
                    this.CreateCharacterL();
                    return;

                case 75:
                    this.CreateCharacterM();
                    return;

                case 85:
                    this.CreateCharacterN();
                    return;

                case 95:
                    this.CreateCharacterO();
                    return;
            }
        }

        /// <summary>
        /// At 3 returns the first argument of each return factory rises to 0.8. Side spin's other
        /// two arguments drop from 0.5 and 0.8 to 0.2 and 0.4. Services stay as InitialCharacter
        /// set them.
        /// </summary>
        private void CreateCharacterF()
        {
            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(0.8f, 0.2f, 0.4f).Weighted(30),
                new MirrorReturnFactory(0.8f).Weighted(20),
                new BaseLineReturnFactory(0.8f).Weighted(20),
                new SideEdgeReturnFactory(0.8f).Weighted(20));

            // Clearing first drops any earlier break-outs, leaving exactly one near-net chip
            // entry.
            this.character.BreakOuts.Clear();
            this.character.BreakOuts.Add(new BreakOut(s => s.NearNetLow, new NearNetChipReturnFactory(0.6f)));
        }

        /// <summary>
        /// At 10 returns all three lists are rebuilt. Service arguments rise to between 0.6 and
        /// 0.9, return factories get 0.9, and a second break-out pairs High with a smash.
        /// </summary>
        private void CreateCharacterG()
        {
            this.character.Services = new WeightedList<ICpuServiceShotFactory>(
                new BackhandDownTheLineServiceFactory(0.6f, 0.8f).Weighted(20),
                new ForehandSideSliceServiceFactory(0.7f, 0.9f).Weighted(20),
                new ForehandCrossCourtServiceFactory(0.6f, 0.8f).Weighted(10));

            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(0.9f, 0.2f, 0.4f).Weighted(30),
                new MirrorReturnFactory(0.9f).Weighted(20),
                new BaseLineReturnFactory(0.9f).Weighted(20),
                new SideEdgeReturnFactory(0.9f).Weighted(20));

            this.character.BreakOuts.Clear();
            this.character.BreakOuts.Add(new BreakOut(s => s.NearNetLow, new NearNetChipReturnFactory(0.8f)));
            this.character.BreakOuts.Add(new BreakOut(s => s.High, new SmashReturnFactory(0.8f)));
        }

        /// <summary>
        /// At 20 returns the first argument of every factory reaches 1.0, and the service factories
        /// now take one argument. No later step touches BreakOuts, so the chip and smash set here
        /// stay to the end.
        /// </summary>
        private void CreateCharacterH()
        {
            this.character.Services = new WeightedList<ICpuServiceShotFactory>(
                new BackhandDownTheLineServiceFactory(1.0f).Weighted(20),
                new ForehandSideSliceServiceFactory(1.0f).Weighted(20),
                new ForehandCrossCourtServiceFactory(1.0f).Weighted(10));

            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(1.0f, 0.2f, 0.4f).Weighted(30),
                new MirrorReturnFactory(1.0f).Weighted(20),
                new BaseLineReturnFactory(1.0f).Weighted(20),
                new SideEdgeReturnFactory(1.0f).Weighted(20));

            this.character.BreakOuts.Clear();
            this.character.BreakOuts.Add(new BreakOut(s => s.NearNetLow, new NearNetChipReturnFactory(1.0f)));
            this.character.BreakOuts.Add(new BreakOut(s => s.High, new SmashReturnFactory(1.0f)));
        }

        /// <summary>
        /// From 35 returns on, the first return argument stays at 1.0 and only the later ones grow.
        /// Here mirror, baseline and side-edge get a trailing 0.2, with Sides.Any and true passed
        /// before it where needed. Services and break-outs are still those set at 20.
        /// </summary>
        private void CreateCharacterI()
        {
            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(1.0f, 0.4f, 0.6f).Weighted(30),
                new MirrorReturnFactory(1.0f, 0.2f).Weighted(20),
                new BaseLineReturnFactory(1.0f, Sides.Any, true, 0.2f).Weighted(20),
                new SideEdgeReturnFactory(1.0f, Sides.Any, true, 0.2f).Weighted(20));
        }

        /// <summary>
        /// At 45 returns three new services with weight 30 are listed ahead of the three from step
        /// H. That gives six entries whose weights sum to 140, with backhand down-the-line listed
        /// twice under different arguments. The trailing return argument moves to 0.4.
        /// </summary>
        private void CreateCharacterJ()
        {
            this.character.Services = new WeightedList<ICpuServiceShotFactory>(
                new BackhandCrossCourtSliceServiceFactory(0.4f, 1.0f).Weighted(30),
                new ForehandVariedServiceFactory(0.4f, 1.0f).Weighted(30),
                new BackhandDownTheLineServiceFactory(0.0f, 1.0f).Weighted(30),

                new BackhandDownTheLineServiceFactory(1.0f).Weighted(20),
                new ForehandSideSliceServiceFactory(1.0f).Weighted(20),
                new ForehandCrossCourtServiceFactory(1.0f).Weighted(10));

            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(1.0f, 0.6f, 0.8f).Weighted(30),
                new MirrorReturnFactory(1.0f, 0.4f).Weighted(20),
                new BaseLineReturnFactory(1.0f, Sides.Any, true, 0.4f).Weighted(20),
                new SideEdgeReturnFactory(1.0f, Sides.Any, true, 0.4f).Weighted(20));
        }

        /// <summary>
        /// At 55 returns the forehand side-slice and cross-court services are left out. Four
        /// services remain, with weights summing to 110. The trailing return argument becomes 0.6.
        /// </summary>
        private void CreateCharacterK()
        {
            this.character.Services = new WeightedList<ICpuServiceShotFactory>(
                new BackhandCrossCourtSliceServiceFactory(0.4f, 1.0f).Weighted(30),
                new ForehandVariedServiceFactory(0.4f, 1.0f).Weighted(30),
                new BackhandDownTheLineServiceFactory(0.0f, 1.0f).Weighted(30),

                new BackhandDownTheLineServiceFactory(1.0f).Weighted(20));

            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(1.0f, 0.6f, 1.0f).Weighted(30),
                new MirrorReturnFactory(1.0f, 0.6f).Weighted(20),
                new BaseLineReturnFactory(1.0f, Sides.Any, true, 0.6f).Weighted(20),
                new SideEdgeReturnFactory(1.0f, Sides.Any, true, 0.6f).Weighted(20));
        }

        /// <summary>
        /// At 65 returns only the returns change: the trailing argument becomes 0.8. The four
        /// services from step K carry on.
        /// </summary>
        private void CreateCharacterL()
        {
            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(1.0f, 0.7f, 1.0f).Weighted(30),
                new MirrorReturnFactory(1.0f, 0.8f).Weighted(20),
                new BaseLineReturnFactory(1.0f, Sides.Any, true, 0.8f).Weighted(20),
                new SideEdgeReturnFactory(1.0f, Sides.Any, true, 0.8f).Weighted(20));
        }

        /// <summary>
        /// From 75 returns side spin takes two arguments, (1, 1), and keeps them through 95. The
        /// trailing argument of the other three returns becomes 1.
        /// </summary>
        private void CreateCharacterM()
        {
            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(1f, 1f).Weighted(30),
                new MirrorReturnFactory(1f, 1).Weighted(20),
                new BaseLineReturnFactory(1f, Sides.Any, true, 1).Weighted(20),
                new SideEdgeReturnFactory(1f, Sides.Any, true, 1).Weighted(20));
        }

        /// <summary>
        /// At 85 returns the trailing argument rises to 1.2, and side spin stays as it was at 75.
        /// </summary>
        private void CreateCharacterN()
        {
            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(1.0f, 1.0f).Weighted(30),
                new MirrorReturnFactory(1.0f, 1.2f).Weighted(20),
                new BaseLineReturnFactory(1f, Sides.Any, true, 1.2f).Weighted(20),
                new SideEdgeReturnFactory(1f, Sides.Any, true, 1.2f).Weighted(20));
        }

        /// <summary>
        /// At 95 returns the trailing argument jumps to 1.6, a bigger step than the earlier 0.2
        /// increments. Counts above 95 change nothing further.
        /// </summary>
        private void CreateCharacterO()
        {
            this.character.Returns = new WeightedList<ICpuReturnShotFactory>(
                new SideSpinReturnFactory(1.0f, 1.0f).Weighted(30),
                new MirrorReturnFactory(1.0f, 1.6f).Weighted(20),
                new BaseLineReturnFactory(1f, Sides.Any, true, 1.6f).Weighted(20),
                new SideEdgeReturnFactory(1f, Sides.Any, true, 1.6f).Weighted(20));
        }
    }
}
