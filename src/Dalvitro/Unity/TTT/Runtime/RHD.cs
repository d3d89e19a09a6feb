/*
 * Sets four fixed integers for each supported first-to value a: 1, 3, 5, 7, 9 or 11. Any other
 * value throws ArgumentException. HB and IB come from b alone.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class RHD : QHD {
		public RHD( int a, int b ) {
			switch (a) {
				case 1:
					JB = 99;
					LB = 1;
					KB = 99;
					GB = 1;

					break;
				case 3:
					JB = 2;
					LB = 3;
					KB = 5;
					GB = 6;

					break;
				case 5:
					JB = 4;
					LB = 5;
					KB = 7;
					GB = 8;

					break;
				case 7:
					JB = 6;
					LB = 7;
					KB = 10;
					GB = 11;

					break;
				case 9:
					JB = 8;
					LB = 9;
					KB = 12;
					GB = 13;

					break;
				case 11:
					JB = 10;
					LB = 11;
					KB = 15;
					GB = 16;

					break;
				default:
					throw new ArgumentException( "We don't support first to: " + a );
			}

			// This uses integer division, so odd and even b can give the same result; for example,
			// b = 4 and b = 5 both give HB 3 and IB 2.
			HB = b / 2 + 1;
			IB = HB - 1;
		}



		public int GB { get; protected set; }
		public int HB { get; private set; }
		public int IB { get; private set; }

		public int JB { get; private set; }
		public int KB { get; private set; }
		public int LB { get; private set; }
	}
}
