/*
 * CB turns the checker's code into a stored flag. A code of 2 stores true and 3 stores false. Any
 * other code returns the stored value, or true if nothing is stored.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class PRD : CV
	{
		private readonly QRD checker;

		public bool CB
		{
			get
			{
				switch (checker.FB())
				{
				case 0:
				case 1:
					return JPB.RB.DC ?? true;
				case 2:
					JPB.RB.DC = true;
					return true;
				case 3:
					JPB.RB.DC = false;
					return false;
				default:
					return JPB.RB.DC ?? true;
				}
			}
		}

		public PRD(QRD ratingChecker)
		{
			checker = ratingChecker;
		}

		public void BB()
		{
			checker.EB();
		}
	}
}
