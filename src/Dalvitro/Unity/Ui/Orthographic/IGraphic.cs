/*
 * An overlay instance that also exposes its original UV and vertex arrays.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
	public interface IGraphic : IOverlay, IInstance
	{
		Vector2[] GetOriginalUvs();
		Vector3[] GetOriginalVerts();
	}
}
