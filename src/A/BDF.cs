using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	/// <inheritdoc />
	/// <summary>Used for a Ok button.</summary>
	public sealed class BDF : DSE
	{
		/// <inheritdoc />
		public BDF(string title, string message, Action callback, float size = 15, YD container = null, bool animate = true, YH? style = null, Action onClosed = null) : base(title, message, "ok", callback, size, container, animate, style, onClosed) { }
	}
}
