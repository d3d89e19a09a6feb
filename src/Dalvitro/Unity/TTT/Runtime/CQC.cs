/*
 * Runs a squares round by wiring a square grid, a score tracker, a timer and a ZPC target spawner
 * that is shared with the SRC ball handler. A square hit raises the score, passes the new total to
 * KB and plays an effect. A cleared square hands SpawnNextTarget to the timer, and that method
 * asks the grid for the next square index and queues a new target on the shared spawner. MC stores
 * any new high score and builds IB. OC removes the score subscriptions and disposes the grid,
 * timer and effect.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class CQC : SJC
	{

		private readonly AQC settings;

		private readonly VOC targetFactory;

		private readonly GQC squareGrid;

		private readonly YVB highScoreStore;

		private readonly ZPC targetSpawner;

		private readonly XOC scoreTracker;

		private readonly MR effect;

		private readonly LG timer;

		public CQC(AQC settings, XOC scoreTracker, YVB highScoreStore, Action action1, Action action2, Action action3) : base(action1, action2, action3)
		{
			this.settings = settings;
			this.scoreTracker = scoreTracker;
			this.highScoreStore = highScoreStore;
			this.KB = new BQC(WRC.NB(settings), this.ZC, this.SC);
			this.targetSpawner = new ZPC();
			this.squareGrid = new GQC(settings.WC, () => this.OnSquareHit(), () => this.OnSquareCleared());
			// The lambda waits until AEC calls it to read squareGrid.LB, so squareGrid must
			// already be assigned, as it is on the line above.
			AEC positionSource = new AEC(() => this.GetSquarePositions());
			FRC positionData = FRC.JC(positionSource);
			this.GB = new SRC(this.targetSpawner, this.OnBallStarted, this.OnBallCounted, this.OnBallFinished, settings.JC,
				positionData);
			this.timer = new LG();
			this.targetFactory = new VOC();
			// OC removes these four subscriptions one for one, so any handler added here needs a
			// matching -= there.
			scoreTracker.TB += this.KB.RC;
			scoreTracker.UB += this.KB.OC;
			scoreTracker.WB += this.KB.TC;
			scoreTracker.VB += this.KB.QC;
			this.effect = TR.MB.WD();
		}

		protected override void MC()
		{
			// The old best is read before any save, so prevScore passed on below is the earlier
			// record. A null record counts as 0: with no record and a score of 12, 12 is saved
			// while prevScore stays null, and a score of 0 saves nothing.
			int? prevScore = highScoreStore.HE();
			if (scoreTracker.DC > (prevScore ?? 0))
			{
				highScoreStore.JE((int) scoreTracker.DC);
			}
			int[] flags = new int[3];
			flags[0] = settings.BC;
			flags[1] = settings.DC;
			flags[2] = settings.CC;
			this.IB = MD.DB<AHB>().TimesUp.TimesUpInCareerForSkittles(
				(int)scoreTracker.DC, prevScore, scoreTracker.XB, scoreTracker.BC, flags, BB, settings.KC,
				this.BD, this.AD);
		}

		protected override void NC()
		{
			base.NC();
			this.squareGrid.MB();
		}

		protected override void OC()
		{
			scoreTracker.TB -= KB.RC;
			scoreTracker.UB -= KB.OC;
			scoreTracker.WB -= KB.TC;
			scoreTracker.VB -= KB.QC;

			IJ.AB(squareGrid);
			IJ.AB(timer);
			IJ.AB(effect);
		}

		protected override void QC()
		{
			base.QC();
			squareGrid.OB();
			timer.BB();
		}

		protected override void RC()
		{
			base.RC();
			squareGrid.PB();
			timer.CB();
		}

		/// <summary>
		/// Unlike QC and RC, this method handles the timer and grid before calling base.SC. BQC
		/// also receives SC as a callback in the constructor.
		/// </summary>
		protected override void SC()
		{
			timer.EB();
			squareGrid.OB();
			base.SC();
		}

		protected override void TC()
		{
			GQB.DQB.TPB.AB(scoreTracker.ZB);
			GQB.DQB.TPB.BB(scoreTracker.BC);
		}

		private void OnBallFinished(EMD ball)
		{
		}

		private void OnBallStarted(EMD ball)
		{
		}

		private void OnBallCounted(EMD ball)
		{
			scoreTracker.EC();
		}

		private void OnSquareCleared()
		{
			timer.DB(0.7f, SpawnNextTarget);
		}

		private void OnSquareHit()
		{
			scoreTracker.FC();
			KB.FD((int) scoreTracker.DC);
			effect.WB(0f);
		}

		private YPC[] GetSquarePositions()
		{
			return squareGrid.LB;
		}

		private void SpawnNextTarget()
		{
			int squareIndex = squareGrid.NB();
			WOC target = targetFactory.CB(squareIndex);
			targetSpawner.SB(target);
		}
	}
}
