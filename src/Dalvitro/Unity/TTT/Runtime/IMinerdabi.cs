/*
 * Delegates for touch and drag callbacks; drag callbacks also carry a start point and a delta.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public delegate void TouchHandler( IGameObject instance, UnityEngine.Vector3 hitPoint );
	public delegate void DragHandler( IGameObject instance, UnityEngine.Vector3 hitPoint, UnityEngine.Vector3 startPoint, UnityEngine.Vector3 delta );
}
