/*
 * Wraps an existing GameObject either as it is, or with a name and layer and no component
 * instantiation.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class WrappedGameObject : BaseGameObject
	{
		public WrappedGameObject( UnityEngine.GameObject gameObject )
			: base( gameObject )
		{
		}

		public WrappedGameObject( UnityEngine.GameObject gameObject, string name, ILayer layer )
			: base( gameObject, name, layer, false )
		{
		}
	}
}
