/*
 * Precomputes layout for the threshold group. Each score becomes a string with group separators:
 * "N0" turns 12345 into "12,345" under an en-US culture. Each label, sprite and text gets a fixed
 * x position. When gold exceeds 999, a second set of positions is used and WB is raised.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JHC
	{
		public JHC(int offsetY, int bronze, int silver, int gold)
		{
			XB = offsetY;
			MB = bronze.ToString("N0");
			SB = silver.ToString("N0");
			PB = gold.ToString("N0");
			VB = 68f;
			NB = 358f;
			TB = 488f;
			QB = 618f;
			OB = 418f;
			UB = 548f;
			RB = 678f;
			// Only gold decides the alternate layout, so a silver of 1500 with a gold of 999 keeps
			// the default positions.
			WB = gold > 999;
			if (WB)
			{
				NB = 330f;
				TB = 472f;
				QB = 618f;
				OB = 382f;
				UB = 528f;
				RB = 672f;
				VB = 42f;
			}
		}
		public string MB { get; private set; }
		public float NB { get; private set; }
		public float OB { get; private set; }
		public string PB { get; private set; }
		public float QB { get; private set; }
		public float RB { get; private set; }
		public string SB { get; private set; }
		public float TB { get; private set; }
		public float UB { get; private set; }
		public float VB { get; private set; }
		public bool WB { get; private set; }
		public int XB { get; private set; }
	}
}
