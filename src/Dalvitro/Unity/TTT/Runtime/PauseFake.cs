/*
 * Holds a match summary, a search view and a skin selector passed to the constructor, exposing
 * them through properties with private setters.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using DTO;
	using Lanrimex.Core;
	using Lanrimex.Unity.Core;

	public sealed class PauseFake
	{
		public PauseFake(MatchSummary matchSummary, JNB.HNB searchView, MOF pauseBatSkinSelector)
		{
			this.MatchSummary = matchSummary;
			this.SearchView = searchView;
			this.PauseBatSkinSelector = pauseBatSkinSelector;
		}

		public JNB.HNB SearchView { get; private set; }

		public MOF PauseBatSkinSelector { get; private set; }

		public MatchSummary MatchSummary { get; private set; }
	}
}
