/*
 * Holds LastBat in memory only, starting at 0, and persists nothing.
 */
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Data
{
	public class NullLastBatProvider : ILastBatProvider
	{
		#region Implementation of ILastBatProvider

		public int LastBat { get; set; }

		#endregion
	}
}
