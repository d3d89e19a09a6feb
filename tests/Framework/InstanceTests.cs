/*
 * Checks that an instantaneous move writes the local position when it is asked to and the world
 * position otherwise.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Xunit;

namespace Tests.Framework
{
	public class InstanceTests
	{
		[Fact]
		public void AMoveWithNoTimeSetsTheLocalPositionWhenLocalAndTheWorldPositionOtherwise()
		{
			// The parent sits at x 10, so the child's local and world positions differ and the two
			// cases can be told apart.
			var parent = new EmptyInstance("Parent") { Position = new Vector3(10, 0, 0) };
			var child = new EmptyInstance("Child", parent);

			child.MoveTo(isLocal: true, position: new Vector3(1, 2, 3));
			Assert.Equal(new Vector3(1, 2, 3), child.LocalPosition);

			child.MoveTo(position: new Vector3(4, 5, 6));
			Assert.Equal(new Vector3(4, 5, 6), child.Position);
			parent.Dispose();
		}
	}
}
