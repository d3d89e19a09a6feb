/*
 * Creates an empty UnityEngine.GameObject named prefabName and wraps it. With a parent, the object
 * is attached first and position and rotation become local values; otherwise they are world
 * values. A null position or rotation is left untouched.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class AbstractGameObject : BaseGameObject
	{
		public AbstractGameObject( string prefabName, UnityEngine.Vector3? position = null, IGameObject parent = null, UnityEngine.Quaternion? rotation = null )
			: base( new UnityEngine.GameObject( prefabName ) )
		{
			if ( parent == null )
			{
				if ( position != null )
				{
					this.Position = (UnityEngine.Vector3) position;
				}

				if ( rotation != null )
				{
					this.Rotation = (UnityEngine.Quaternion) rotation;
				}
			}
			else
			{
				this.Parent = parent;

				if ( position != null )
				{
					this.LocalPosition = (UnityEngine.Vector3) position;
				}

				if ( rotation != null )
				{
					this.LocalRotation = (UnityEngine.Quaternion) rotation;
				}
			}
		}
	}
}
