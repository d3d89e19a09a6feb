/*
 * Holds the settings of the last quick game, each stored under a "QuickGame." key with a default.
 * Each property reads and writes its stored value directly.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Configuration state of last QuickGame session.
	/// </summary>
	public sealed class KOB : NHB,
		IDisposable
	{
		// CONS -------------------------------------------------------------------

		public KOB( CT game )
		{
			// Any change to the boost level raises an NU event carrying the new value.
			this.BB = new XOB(
				"QuickGame.BoostLevel",
				0,
				game,
				null,
				( _, value ) => BD.AD.OC( new NU( value ) )
				);
			// The fourth argument tests a candidate value: here GK.BB with 0 and CNC.LB - 1.
			this.EB = new DPB(
				"QuickGame.LastBat",
				0,
				game,
				it => GK.BB( it, 0, CNC.LB - 1 )
				);
			// Best-of defaults to 3 and the test passes only 1, 3 or 5.
			this.PB = new DPB(
				"QuickGame.LastBestOfGames",
				3,
				game,
				it => it == 1 || it == 3 || it == 5
				);
			// The opponent has no test, so any int passes.
			this.QB = new DPB(
				"QuickGame.LastOpponent",
				5,
				game
				);
			// Speed defaults to 1 and is tested by GK.BB against 1 and 11.
			this.RB = new DPB(
				"QuickGame.LastSpeed",
				1,
				game,
				it => GK.BB( it, 1, 11 )
				);
		} // QuickGameContext


		// TRANSIENT CONTROL ------------------------------------------------------

		private readonly XOB BB;

		public float WB
		{
			get => this.BB.IB;
			set => this.BB.IB = value;
		} // BoostLevel

		private readonly DPB EB;

		public int SB
		{
			get => this.EB.JB;
			set => this.EB.JB = value;
		} // LastBat

		private readonly DPB PB;

		public int KC
		{
			get => this.PB.JB;
			set => this.PB.JB = value;
		} // LastBestOfGames

		private readonly DPB QB;

		public int LC
		{
			get => this.QB.JB;
			set => this.QB.JB = value;
		} // LastOpponent

		private readonly DPB RB;

		public int MC
		{
			get => this.RB.JB;
			set => this.RB.JB = value;
		} // LastSpeed

		/// <summary>
		/// Nothing is released here; the method only satisfies IDisposable.
		/// </summary>
		public void Dispose()
		{
		} // Dispose
	} // QuickGameContext
}
