/*
 * Implements AJC by having BB build an HLC from the section item, match info, package and three
 * callbacks, plus the bonus flag fixed when the builder was made.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AnotherMissModeBuilder1 : AJC
    {
        /// <summary>
        /// Set once in the constructor, so every HLC this builder makes gets the same value.
        /// </summary>
        private readonly bool _isBonus;

        public AnotherMissModeBuilder1(bool isBonus)
        {
            this._isBonus = isBonus;
        }

        public FLC BB(ILC sectionItem, UKC matchInfo, PNB package, System.Action onRedBell, System.Action onTeamCompleted, System.Action onMatchCompleted)
        {
            return new HLC(sectionItem, matchInfo, package, onRedBell, onTeamCompleted, onMatchCompleted, this._isBonus);
        }
    }
}
