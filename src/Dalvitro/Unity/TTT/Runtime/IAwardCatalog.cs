/*
 * Disposable award catalog indexed by ushort id, with count, full listing and reload.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IAwardCatalog : IDisposable
	{
		[Inspectable]
		AwardDefinition this[ushort id] { get; }

		[Inspectable]
		int Count { get; }

		AwardDefinition[] GetAll();
		void Reload();
	}
}
