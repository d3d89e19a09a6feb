/*
 * Wraps an already instantiated GameObject and passes name, layer and the component flag to the
 * base unchanged.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class InstantiatedGameObject : BaseGameObject
	{
		public InstantiatedGameObject( UnityEngine.GameObject gameObject, string name = null, ILayer layer = null, bool instantiateComponent = false )
			: base( gameObject, name, layer, instantiateComponent )
		{
		}
	}
}
