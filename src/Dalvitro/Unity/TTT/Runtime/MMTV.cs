/*
 * Builds WNC screen descriptors for a training and a throwdown: each factory fills a details
 * object from its source record, wraps it in the matching panel type and registers the screen
 * through WNC.OB. DOC is a plain five-string holder.
 */
using Dalvitro.Unity;
using Lanrimex.Unity;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class GOC:WNC {
		public GOC(FOC a) {
			UB = "training";
			VB = UG.CB(new UG(204, -6));
			PB = new BQC(a);
		}

		public static GOC DC(LZB training) {
			FOC details = new FOC();
			details.EB = SCD.FC(training.BC).VC;
			// Training details always show the literal "None" in FB.
			details.FB = "None";
			details.GB = training.PC;
			details.HB = training.NC;
			GOC screen = new GOC(details);
			WNC.OB(training, screen);
			screen.QB = training.MC;
			return screen;
		}
	}

	public sealed class COC:WNC {
		public COC(BOC a) {
			UB = "throwdown";
			VB = UG.CB(new UG(204, -10));
			PB = new ZPC(a);
		}

		public static COC DC(IZB throwdown) {
			BOC details = new BOC();
			details.EB = SCD.FC(throwdown.BC).VC;
			details.FB = throwdown.ZC;
			details.GB = PPB.KD(throwdown.AD).RC;
			BOC target = details;
			// If JK.BB substitutes like string.Format, an amount of 12000 with a true CD reads
			// "12,000R (refundable)" under a comma-grouping culture.
			string format = "{0:N0}R ({1})";
			COC screen;
			object[] args = new object[2];
			args[0] = throwdown.BD;
			args[1] = (throwdown.CD ? "refundable" : "non-refundable");
			target.HB = JK.BB(format, args);
			screen = new COC(details);
			WNC.OB(throwdown, screen);
			return screen;
		}
	}

	public sealed class DOC {
		public string FB { get; set; }
		public string GB { get; set; }
		public string HB { get; set; }
		public string IB { get; set; }
		public string JB { get; set; }
	}
}
