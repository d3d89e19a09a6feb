/*
 * Stores, restores, loads and clears one saved match snapshot.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMatchStore : IDisposable
	{
		bool TryRestore();
		bool HasMatch { get; }
		void Store(MatchSnapshot snapshot);
		StoredMatch Load();
		void Clear();
	}
}
