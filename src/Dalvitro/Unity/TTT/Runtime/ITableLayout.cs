/*
 * Table layout giving positions and edges by t, and creating markers and the net.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITableLayout : IDisposable
	{
		IDisposer CreateMarker(float position);
		Vector3 PositionAt(float t);
		IDisposer CreateNet();
		Vector3 EdgeAt(float t);
	}
}
