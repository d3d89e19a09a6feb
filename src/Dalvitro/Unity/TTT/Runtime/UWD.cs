/*
 * Wraps a single dialogue object. Each public show method builds content from a title and body
 * pair in texts plus a callback and passes it to Show, and DB closes it. OnShown creates a fading
 * overlay the first time, and later shows reuse it while it exists. DB fades the overlay out and
 * clears the field, so the next show creates a fresh one.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;

	public sealed class UWD : IDisposable {

		private readonly MKF dialogue;
		private readonly ERF texts;

		private BPD.APD overlay;

		public UWD(
			ERF a
		) {
			texts = a;

			dialogue = MKF.XR(
				15,
				11,
				new EVF(),
				null,
				null,
				null,
				15f,
				"Dialogue"
			);
		}

		public void DB(
			Action a = null
		) {

			dialogue.CR(
				() => {
					NCG.AB( a );
					ZC.WC.IB();
				}
			);

			TR.MB.FD().WB();

			// Returns early when no dialogue has been shown since the last close, leaving no
			// overlay to fade.
			if (
				overlay == null
			) {
				return;
			}

			overlay.CB( 0f, 0.4f );
			overlay = null;
		}

		public void Dispose() {
			OCG.AB( dialogue );
			OCG.AB( overlay );
			overlay = null;
		}

		public void EB(
			Action a
		) {
			Show(
				new FVF(
					texts.IB.IB,
					texts.HB.IB,
					a
				)
			);
		}

		public void FB(
			Action a
		) {
			Show(
				new FVF(
					texts.FB.IB,
					texts.EB.IB,
					a,
					FG.BB( FG.BB( 470f ) ),
					false
				)
			);
		}

		public void GB(
			Action a
		) {
			Show(
				new FVF(
					texts.DC.IB,
					texts.CC.IB,
					a,
					FG.BB( FG.BB( 470f ) ),
					false
				)
			);
		}

		public void HB(
			Action a
		) {
			Show(
				new FVF(
					texts.NB.IB,
					texts.MB.IB,
					a,
					FG.BB( FG.BB( 470f ) ),
					false
				)
			);
		}

		public void IB(
			Action a
		) {
			Show(
				new FVF(
					texts.RB.IB,
					texts.QB.IB,
					a,
					FG.BB( FG.BB( 470f ) ),
					false
				)
			);
		}

		public void JB(
			String a,
			Action b,
			Action c
		) {
			// Unlike the other shows, this one uses FKF with a second callback c and inserts a
			// into the body text via EDG.CB.
			Show(
				new FKF(
					texts.WB.IB,
					EDG.CB(
						texts.UB.IB,
						a
					),
					texts.VB.IB,
					b,
					FG.BB( FG.BB( 470f ) ),
					true,
					XQD.BB,
					c
				)
			);
		}

		public void KB(
			String a,
			Action b
		) {
			Show(
				new FVF(
					texts.YB.IB,
					EDG.CB(
						texts.XB.IB,
						a
					),
					b,
					FG.BB( FG.BB( 470f ) ),
					false,
					XQD.BB
				)
			);
		}

		public void LB(
			Action a
		) {
			Show(
				new FVF(
					texts.PC.IB,
					texts.OC.IB,
					a,
					FG.BB( FG.BB( 400f ) )
				)
			);
		}

		private void Show(
			EKF content
		) {

			dialogue.HW(
				content,
				OnShown
			);
		}

		private void OnShown() {

			// ?? keeps the existing overlay when a dialogue is shown again before DB has cleared
			// it.
			overlay = overlay ?? BPD.BB(
				0f,
				0.4f,
				0.9f,
				14f,
				(
					Action ) null,
				(
					Action ) null
			);

			dialogue.JBB();

			TR.MB.GD().WB();
		}
	}
}
