/*
 * Wraps a new empty GameObject, which the base constructor names, and attaches it to parent. It
 * then zeroes the local position so the object sits at the parent's origin.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BasicGameObject : BaseGameObject
	{
		public BasicGameObject( string prefabName, IGameObject parent = null, ILayer layer = null )
			: base( new UnityEngine.GameObject(), prefabName, layer, false )
		{
			this.Parent = parent;
			Reset();
		}

		public void Reset()
		{
			GameObject.transform.localPosition = Vector3.zero;
		}
	}
}
