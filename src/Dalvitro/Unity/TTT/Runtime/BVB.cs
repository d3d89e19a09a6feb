/*
 * Builds one set of settings from a PZB source. The public constructor first passes the source's
 * FC index to the private constructor, which fills ZB, AC and sometimes YB from a per-index table.
 * It then fills WB and XB according to the runtime type of the source. The Func properties hold
 * lambdas, so the XQ.WQ values they name are read each time a lambda is invoked, not when the
 * object is built.
 */
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BVB
	{
		public YH WB { get; private set; }
		public Func<NN> XB { get; private set; }
		public QG YB { get; private set; }
		public YH ZB { get; private set; }
		public Func<NN> AC { get; private set; }

		/// <summary>
		/// Chaining through this( source.FC ) sets the index-based properties before the type
		/// checks below run. A source that is none of the four types leaves WB and XB unassigned.
		/// </summary>
		public BVB( PZB source ) : this( source.FC )
		{
			if ( source is FAC )
			{
				ApplyThirdMode();
			}
			else if ( source is BAC )
			{
				ApplyFirstMode();
			}
			else if ( source is CAC )
			{
				ApplySecondMode();
			}
			else if ( source is DAC )
			{
				var duel = ( DAC ) source;

				// A DAC whose HD equals EAC.CB takes the variant path; any other HD value takes
				// ApplyDuel.
				if ( duel.HD == EAC.CB )
				{
					ApplyDuelVariant();
				}
				else
				{
					ApplyDuel();
				}
			}
		}

		/// <summary>
		/// Bounds are tested in ascending order, so an index lands in the first group whose upper
		/// bound (RZB.BB, RZB.CB or RZB.DB) it does not exceed. An index above RZB.DB sets nothing,
		/// and ZB, AC and YB stay unassigned.
		/// </summary>
		private BVB( int eventIndex )
		{
			if ( eventIndex <= RZB.BB )
			{
				ApplyFirstRange( eventIndex );
			}
			else if ( eventIndex <= RZB.CB )
			{
				ApplySecondRange( eventIndex );
			}
			else if ( eventIndex <= RZB.DB )
			{
				ApplyThirdRange( eventIndex );
			}
		}

		private void ApplyFirstRange( int eventIndex )
		{
			// AC gets the group default before the switch, because cases 1 and 8 overwrite it with
			// FP.CD; moving this line after the switch would undo those overrides. An in-range
			// index with no case keeps this default but no ZB.
			AC = () => XQ.WQ.QP.EG;

			switch ( eventIndex )
			{
				case 0:
				{
					ZB = RR.AB;

					break;
				}

				case 1:
				{
					ZB = HR.EB;
					AC = () => XQ.WQ.FP.CD;

					break;
				}

				case 2:
				{
					ZB = RR.CB;

					break;
				}

				case 3:
				{
					ZB = RR.FB;
					// YB is assigned only in the cases that give one, so for the other indices it
					// stays unassigned.
					YB = UG.CB( new UG( 1.0f, -1.0f ) );

					break;
				}

				case 4:
				{
					ZB = RR.EB;

					break;
				}

				case 5:
				{
					ZB = RR.DB;
					YB = UG.CB( new UG( 0.0f, -1.0f ) );

					break;
				}

				case 6:
				{
					ZB = RR.GB;

					break;
				}

				case 7:
				{
					ZB = RR.HB;

					break;
				}

				case 8:
				{
					ZB = HR.FB;
					AC = () => XQ.WQ.FP.CD;

					break;
				}
			}
		}

		private void ApplySecondRange( int eventIndex )
		{
			// QP.GG is the default AC for this group; cases 10 and 17 replace it with FP.CD.
			AC = () => XQ.WQ.QP.GG;

			switch ( eventIndex )
			{
				case 9:
				{
					ZB = TR.AB;

					break;
				}

				case 10:
				{
					ZB = HR.OB;
					AC = () => XQ.WQ.FP.CD;

					break;
				}

				case 11:
				{
					ZB = TR.CB;
					YB = UG.CB( new UG( 0.0f, -1.0f ) );

					break;
				}

				case 12:
				{
					ZB = TR.DB;
					YB = UG.CB( new UG( 0.0f, -2.0f ) );

					break;
				}

				case 13:
				{
					ZB = TR.EB;

					break;
				}

				case 14:
				{
					ZB = TR.FB;
					YB = UG.CB( new UG( -1.0f, -1.0f ) );

					break;
				}

				case 15:
				{
					ZB = TR.GB;

					break;
				}

				case 16:
				{
					ZB = TR.HB;

					break;
				}

				case 17:
				{
					ZB = HR.NB;
					AC = () => XQ.WQ.FP.CD;

					break;
				}
			}
		}

		private void ApplyThirdRange( int eventIndex )
		{
			// QP.FG is the default AC for this group; cases 19 and 26 switch it to FP.CD.
			AC = () => XQ.WQ.QP.FG;

			switch ( eventIndex )
			{
				case 18:
				{
					ZB = SR.EB;

					break;
				}

				case 19:
				{
					ZB = HR.LB;
					AC = () => XQ.WQ.FP.CD;

					break;
				}

				case 20:
				{
					ZB = SR.HB;
					YB = UG.CB( new UG( 0.0f, -1.0f ) );

					break;
				}

				case 21:
				{
					ZB = SR.FB;
					YB = UG.CB( new UG( 1.0f, -1.0f ) );

					break;
				}

				case 22:
				{
					ZB = SR.AB;

					break;
				}

				case 23:
				{
					ZB = SR.DB;
					YB = UG.CB( new UG( 0.0f, -1.0f ) );

					break;
				}

				case 24:
				{
					ZB = SR.GB;

					break;
				}

				case 25:
				{
					ZB = SR.CB;
					YB = UG.CB( new UG( 0.0f, -1.0f ) );

					break;
				}

				case 26:
				{
					ZB = HR.KB;
					AC = () => XQ.WQ.FP.CD;

					break;
				}
			}
		}

		/// <summary>
		/// Both duel paths set the same XB and WB, so for now HD only decides which method runs.
		/// </summary>
		private void ApplyDuel()
		{
			XB = () => XQ.WQ.FP.CD;
			WB = HR.IB;
		}

		private void ApplyDuelVariant()
		{
			XB = () => XQ.WQ.FP.CD;
			WB = HR.IB;
		}

		/// <summary>
		/// The three mode methods share one XB lambda and differ only in the QR value given to WB.
		/// </summary>
		private void ApplyFirstMode()
		{
			XB = () => XQ.WQ.QP.DG;
			WB = QR.BB;
		}

		private void ApplySecondMode()
		{
			XB = () => XQ.WQ.QP.DG;
			WB = QR.CB;
		}

		private void ApplyThirdMode()
		{
			XB = () => XQ.WQ.QP.DG;
			WB = QR.DB;
		}
	}
}
