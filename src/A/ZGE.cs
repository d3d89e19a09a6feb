/*
 * Derives from VW and implements WZ and UW. It adds one nullable byte and two byte properties, all
 * settable.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class ZGE : VW, WZ, UW
	{
		// Properties
		public Byte? TB { get; set; }

		public byte UB { get; set; }

		public byte VB { get; set; }

		// Constructors

		public ZGE ()
			: base ( )
		{
		}
	}
}
