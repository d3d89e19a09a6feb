/*
 * Wires a QCE reporter to this context's collaborators and callbacks. FL hands it a new GGE, and
 * each VAE message received calls reporter.NQ.UL().
 */
using Action = System.Action;

namespace A {
	public sealed class EGE : Dalvitro.Unity.TTT.Runtime.PN {
		readonly QCE reporter;

		public EGE(Dalvitro.Unity.TTT.Runtime.TC context, Dalvitro.Unity.TTT.Runtime.JBB input, FFE feed, Dalvitro.Unity.TTT.Runtime.EY effects, Action onFirst, Action onSecond) : base(context) {
			reporter = new QCE (this, input, effects, feed, onFirst, onSecond);
			CO<VAE>(HandleEvent);
		}

		public void FL() {
			reporter.RO(new GGE(reporter));
		}

		void HandleEvent(VAE message) {
			reporter.NQ.UL();
		}
	}
}
