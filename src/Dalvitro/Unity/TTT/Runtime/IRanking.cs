/*
 * Indexed, counted and enumerable ranking entries.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IRanking
	{
		IRankEntry this[int index] { get; }
		int Count { get; }
		IEnumerable<IRankEntry> All();
	}
}
