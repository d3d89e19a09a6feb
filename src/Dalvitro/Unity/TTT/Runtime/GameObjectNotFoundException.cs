/*
 * Exception whose message embeds a GameObject's name, or "Unknown" when no name is given.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GameObjectNotFoundException : ApplicationException
	{
		public GameObjectNotFoundException(string gameObjectName = "Unknown") : base(string.Format("GameObject [{0}] no longer exists.", gameObjectName))
		{
		}
	}
}
