/*
 * Shows one bracket match as a slot with an upper and a lower RXE row found under a root object,
 * plus three alternative base objects. VB binds a CYE's first player to the upper row and its
 * second to the lower row, and switches to the yellow base when the lower player has won. UB later
 * switches to the unlit base if that lower player held the match line. Subclasses set PB.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class KYE : IDisposable
	{
		/// <summary>
		/// Each slot starts with only the lit base shown; the unlit and yellow bases are hidden.
		/// </summary>
		protected KYE(OD root, HM spritePrefab, HM arrowPrefab)
		{
			this.upper = new RXE(root, "UPPER", spritePrefab, arrowPrefab);
			this.lower = new RXE(root, "LOWER", spritePrefab, arrowPrefab);
			this._baseLit = FK.HB(root, "BASE_LIT");
			this._baseUnlit = FK.HB(root, "BASE_UNLIT");
			this._baseYellow = FK.HB(root, "BASE_YELLOW");
			this._baseLit.SM(0f);
			this._baseUnlit.RM(0f);
			this._baseYellow.RM(0f);
		}

		public Vector3 PB
		{
			get { return this._position; }
			protected set { this._position = value; }
		}

		public RXE QB
		{
			get { return this.lower; }
			private set { this.lower = value; }
		}

		public RXE RB
		{
			get { return this.upper; }
			private set { this.upper = value; }
		}

		public void SB()
		{
			this.QB.GB();
			this.RB.GB();
		}

		public void Dispose()
		{
			IJ.AB(this.QB);
			IJ.AB(this.RB);
		}

		public void TB()
		{
			this.QB.HB();
			this.RB.HB();
		}

		public void UB()
		{
			this.RB.IB();
			this.QB.IB();
			// Relies on VB having run first; until then the flag is false and the bases stay
			// unchanged.
			if (this._lowerIsMatchLine)
			{
				this._baseLit.RM(0f);
				this._baseYellow.RM(0f);
				this._baseUnlit.SM(0f);
			}
		}

		public void VB(EYE.CYE player)
		{
			this.RB.JB(player.BB[0]);
			this.QB.JB(player.BB[1]);
			if (player.BB[1].EB)
			{
				this._baseLit.RM(0f);
				this._baseUnlit.RM(0f);
				this._baseYellow.SM(0f);
			}
			// Only the lower player's match-line flag is kept; the upper player's is not used
			// here.
			this._lowerIsMatchLine = player.BB[1].DB;
		}

		private bool _lowerIsMatchLine;
		private Vector3 _position;
		private RXE upper;
		private RXE lower;

		private readonly OD _baseLit;
		private readonly OD _baseUnlit;
		private readonly OD _baseYellow;
	}
}
