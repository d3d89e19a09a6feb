/*
 * Fixes the rate-us panel's mode label, slide offset and scheduled flag from one constructor flag,
 * and builds its title from the shared code.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DetailsPanelData
	{
		private readonly RateUsTexts _texts;

		public DetailsPanelData(RateUsTexts i, bool n)
		{
			this._texts = i;
			this.Mode = n ? "Scheduled" : "Direct";
			this.PanelOffset = DesignLength.Of((float)(n ? 76 : 120));
			this.IsScheduled = n;
		}

		public bool IsScheduled { get; private set; }

		public string Mode { get; private set; }

		public DesignLength PanelOffset { get; private set; }

		public string GetTitle()
		{
			string tTTCode = AppRuntimeContent.Shared.TTTCode;
			// A code of seven characters takes the short template; a code of eight or more
			// characters takes the long one.
			if (tTTCode.Length <= 7)
			{
				return Format.Apply(this._texts.TitleShort.Text, new object[]
				{
					tTTCode
				});
			}
			return Format.Apply(this._texts.TitleLong.Text, new object[]
			{
				tTTCode
			});
		}
	}
}
