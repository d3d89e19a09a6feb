/*
 * Clones the stored prefab with UnityEngine.Object.Instantiate and wraps the clone. With a parent,
 * the clone is attached first and position and rotation are local; without one, they are world
 * values. A null position falls back to the origin and a null rotation is left unchanged. A
 * lifeTime schedules a delayed destroy, and scale is applied last.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class Prefab : IPrefab
	{
		private readonly UnityEngine.GameObject _Prefab;

		public Prefab( UnityEngine.GameObject prefab )
		{
			this._Prefab = prefab;
		}

		public IGameObject Instantiate( UnityEngine.Vector3? position = null, UnityEngine.Quaternion? rotation = null, float? lifeTime = null, ILayer layer = null, string name = null, IGameObject parent = null, UnityEngine.Vector3? scale = null, bool instantiateComponent = false )
		{
			var instance = (UnityEngine.GameObject) UnityEngine.Object.Instantiate( this._Prefab );
			var newGameObject = new InstantiatedGameObject( instance, name, layer, instantiateComponent );

			if ( parent == null )
			{
				newGameObject.Position = position ?? UnityEngine.Vector3.zero;

				if ( rotation != null )
				{
					newGameObject.Rotation = (UnityEngine.Quaternion) rotation;
				}
			}
			else
			{
				newGameObject.Parent = parent;
				// Parent is set before LocalPosition so the local value is measured against the
				// new parent.
				newGameObject.LocalPosition = position ?? UnityEngine.Vector3.zero;

				if ( rotation != null )
				{
					newGameObject.LocalRotation = (UnityEngine.Quaternion) rotation;
				}
			}

			if ( lifeTime != null )
			{
				Delayed.Destroy( newGameObject, (float) lifeTime, false );
			}

			if ( scale != null )
			{
				newGameObject.Scale = (UnityEngine.Vector3) scale;
			}

			return newGameObject;
		}
	}
}
