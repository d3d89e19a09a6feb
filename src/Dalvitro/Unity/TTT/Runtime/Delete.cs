/*
 * Enums for alignment, continue flags, axes, animator ordering, screen corners and animator
 * events.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public enum HorizontalAlignment
	{
		Left,
		Center,
		Right,
		Justified
	}

	[Flags]
	public enum ContinueFlags
	{
		ContScript = 1 << 0,
		ContFlush = 1 << 1,
		ContRender = 1 << 2,
		ContHit = 1 << 3,
		/// <summary>
		/// Continue combines bits 1, 2 and 4 into 7, so ContHit (8) is not part of it.
		/// </summary>
		Continue = ContScript | ContFlush | ContRender
	}

	[Flags]
	public enum Axis
	{
		/// <summary>
		/// Default and Horizontal share the value 1, so they cannot be told apart. Both is 3, which
		/// is Horizontal | Vertical.
		/// </summary>
		Default = 1,
		Horizontal = 1,
		Vertical = 2,
		Both = 3
	}

	public enum AnimatorOrderDirection
	{
		FlowDown,
		BottomToTop,
		Together
	}

	public enum ScreenCorner
	{
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	public enum AnimatorEvent
	{
		None,
		Running,
		BeforeStart,
		AfterStart,
		BeforeDeleted,
		AfterDeleted,
		BeforeEnded,
		AfterEnded,
		AfterDelayed
	}
}
