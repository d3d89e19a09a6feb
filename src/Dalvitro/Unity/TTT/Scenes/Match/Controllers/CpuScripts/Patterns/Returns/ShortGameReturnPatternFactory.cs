/*
 * Creates ShortGameReturnPattern instances through whichever constructor was called: each
 * constructor captures its arguments in a delegate, so every Create call builds a fresh pattern
 * from the same values.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
	using System;
	using Dalvitro.Unity.Design;
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
	using UnityEngine;

	[PublicAPI]
	public class ShortGameReturnPatternFactory : ICpuReturnPatternFactory
	{
		private readonly Func<ICpuReturnPattern> create;

		public ShortGameReturnPatternFactory(float power, int minShots, int maxShots)
		{
			create = () => new ShortGameReturnPattern(power, minShots, maxShots);
		}

		/// <summary>
		/// killerTopSpinPower defaults to null and is passed through unchanged.
		/// </summary>
		public ShortGameReturnPatternFactory(float minZRange, float maxZRange, int minShots, int maxShots, float killerPower, float? killerTopSpinPower = null)
		{
			create = () => new ShortGameReturnPattern(minZRange, maxZRange, minShots, maxShots, killerPower, killerTopSpinPower);
		}

		public ICpuReturnPattern Create()
		{
			return create();
		}
	}
}
