/*
 * Creates the owner through CreateOwner on the first Owner access and caches it. If CreateOwner
 * returns null, the next access calls it again.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class GameObjectBehaviour<A> : BaseBehaviour where A : class, IGameObject
	{
		private A _Owner;

		protected abstract A CreateOwner();

		protected A Owner
		{
			get
			{
				if ( this._Owner == null )
				{
					this._Owner = CreateOwner();
				}

				return this._Owner;
			}
		}
	}
}
