using System;
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core.Extensions;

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
			// The optional callback goes to InvokeIfNotNull as given, even when null.
			callback.InvokeIfNotNull();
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
