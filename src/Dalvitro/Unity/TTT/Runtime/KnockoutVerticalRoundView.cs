using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// An abstract class for controlling a display of a round result.
	/// </summary>
	public abstract class KnockoutVerticalRoundView : System.IDisposable
	{
		/// <summary>
		/// The result's lit object.
		/// </summary>
		private readonly  QD baseLit;

		/// <summary>
		/// The result's unlit object.
		/// </summary>
		private readonly QD baseUnlit;

		/// <summary>
		/// The result's yellow object.
		/// </summary>
		private readonly QD baseYellow;

		/// <summary>
		/// A flag indicating whether the lower person is shown as unavailable.
		/// </summary>
		private bool isLowerUnavailable;

		/// <summary>
		/// The result's coordinates.
		/// </summary>
		private Vector3 position;

		/// <summary>
		/// The result's lower person.
		/// </summary>
		private DramatisPersonaeRowView lower;

		/// <summary>
		/// The result's upper person.
		/// </summary>
		private DramatisPersonaeRowView upper;

		/// <summary>
		/// Initializes a new instance of the <see cref="Dalvitro.Unity.TTT.Runtime.KnockoutVerticalRoundView"/> class.
		/// </summary>
		/// <param name='jPage'>
		/// The view that defines where to create this instance.
		/// </param>
		/// <param name='jLitMaterial'>
		/// The lit material.
		/// </param>
		/// <param name='jUnlitMaterial'>
		/// The unlit material.
		/// </param>
		protected KnockoutVerticalRoundView(QD jPage, SM jLitMaterial, SM jUnlitMaterial)
		{
			// The row views are created before the base objects are looked up; both read from the
			// same page.
			Upper = new DramatisPersonaeRowView(jPage, "UPPER", jLitMaterial, jUnlitMaterial);
			Lower = new DramatisPersonaeRowView(jPage, "LOWER", jLitMaterial, jUnlitMaterial);
			
			baseLit = RK.HB(jPage, "BASE_LIT");
			baseUnlit = RK.HB(jPage, "BASE_UNLIT");
			baseYellow = RK.HB(jPage, "BASE_YELLOW");
			
			// Initial base state: LM on the lit base, KM on the unlit and yellow bases.
			baseLit.LM(0f);
			baseUnlit.KM(0f);
			baseYellow.KM(0f);
		}

		/// <summary>
		/// Gets the result's coordinates.
		/// </summary>
		/// <value>
		/// The result's coordinates.
		/// </value>
		public Vector3 Position
		{
			get
			{
				return position;
			}
			
			protected set
			{
				position = value;
			}
		}

		/// <summary>
		/// Gets the result's lower person.
		/// </summary>
		/// <value>
		/// The result's lower person.
		/// </value>
		public DramatisPersonaeRowView Lower
		{
			get
			{
				return lower;
			}
			
			private set
			{
				lower = value;
			}
		}

		/// <summary>
		/// Gets the result's upper person.
		/// </summary>
		/// <value>
		/// The result's upper person.
		/// </value>
		public DramatisPersonaeRowView Upper
		{
			get
			{
				return upper;
			}
			
			private set
			{
				upper = value;
			}
		}

		/// <summary>
		/// Shows a button graphic and text reveal animation.
		/// </summary>
		public void Reveal()
		{
			Lower.Reveal();
			Upper.Reveal();
		}
		
		/// <summary>
		/// Releases resources contained by this instance.
		/// </summary>
		public void Dispose()
		{
			UJ.AB(Lower);
			UJ.AB(Upper);
		}
		
		/// <summary>
		/// Animates both persons emphasising that they are participating.
		/// </summary>
		public void Emphasise()
		{
			Lower.Emphasise();
			Upper.Emphasise();
		}

		/// <summary>
		/// Changes the graphics depending on the state of the round.
		/// </summary>
		public void UpdateAvailability()
		{
			Upper.UpdateAvailability();
			Lower.UpdateAvailability();
			
			// This runs after the rows update, so a lower player who is unavailable ends with only
			// the unlit base shown with LM, overriding the yellow state set in SetRound.
			if (isLowerUnavailable)
			{
				baseLit.KM(0f);
				baseYellow.KM(0f);
				baseUnlit.LM(0f);
			}
		}

		/// <summary>
		/// Updates each player with that player's data.
		/// </summary>
		/// <param name='jRound'>
		/// The round's data.
		/// </param>
		public void SetRound(EOC.COC jRound)
		{
			// jRound.BB must hold at least two players: index 0 is the upper row and index 1 the
			// lower.
			Upper.SetPlayer(jRound.BB[0]);
			Lower.SetPlayer(jRound.BB[1]);
			
			// The base only reacts to the lower player: when EB is set it switches to the yellow
			// base.
			if (jRound.BB[1].EB)
			{
				baseLit.KM(0f);
				baseUnlit.KM(0f);
				baseYellow.LM(0f);
			}
			
			isLowerUnavailable = jRound.BB[1].DB;
		}
	}
}
