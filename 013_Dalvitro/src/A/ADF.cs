using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	/// <inheritdoc />
	public sealed class ADF : CSE
	{
		/// <inheritdoc />
		public ADF() : base("", "", 0f, null, false) { }

		/// <inheritdoc />
		protected override void SB() { }

		/// <inheritdoc />
		protected override void TB(Action callback = null)
		{
			// The optional callback goes to UIF.AB as given, even when null.
			UIF.AB(callback);
		}

		/// <inheritdoc />
		protected override void UB() { }

		/// <inheritdoc />
		protected override void VB(Action callback)
		{
			// Runs the callback at once with no animation; a null callback throws.
			callback();
		}

		/// <inheritdoc />
		protected override void WB(EZB value) { }
	}
}
