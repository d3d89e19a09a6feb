/*
 * Converts rewards into a YPC array, marking each reward unlocked when its FC is at most level.
 */
using System.Linq;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class XPC
	{
		private YPC[] entries;

		public XPC(int level, System.Collections.Generic.IEnumerable<VYB> rewards)
		{
			this.BB = Enumerable.ToArray<YPC>(Enumerable.Select<VYB, YPC>(rewards, (VYB reward) => {
				// With level 5, FC 5 is unlocked and FC 6 is not.
				bool unlocked = reward.FC <= level;
				return new YPC(reward.FC, reward.CC, unlocked, reward.DC);
			}));
		}

		public YPC[] BB
		{
			get
			{
				return this.entries;
			}
			private set
			{
				this.entries = value;
			}
		}
	}
}
