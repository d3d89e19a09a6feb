/*
 * Command 4, wrapping a VLE. The buffer constructor lets VLE read itself from an NLE positioned at
 * offset 0. TD casts the VLE to TY before handing it to NME.AB for encoding.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;


namespace A
{
	public sealed class PGE : KEE
	{
		private VLE startData;

		// Constructors

		public PGE (VLE pCommand)
		{
			set_HF (pCommand);
		}

		public PGE (byte [] pCommand)
		{
			var reader = new NLE (pCommand, 0);
			// All parsing of this command's fields happens inside VLE's constructor.
			set_HF (new VLE(reader));

		}


		// Properties (Public)
		public override byte RD {
			get {
				return 4;
			}
		}

		public VLE get_HF() {
			return startData;
		}

		private void set_HF(VLE value) {
			startData = value;
		}


			// Methods (Public)

		public override String ToString () {

			// Prints the VLE through JK.BB's formatting.
			return JK.BB (
				"[HostStartsGlassTable-> {0}]",
				get_HF ()
			);
		}

		protected override Byte [] TD () {
			return NME.MME.EB (NME.AB ((TY)get_HF ()));
		}
	}
}
