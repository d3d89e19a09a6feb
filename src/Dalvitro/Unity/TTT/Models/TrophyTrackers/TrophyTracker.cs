/*
 * Base for trophy checks. Each Track overload wraps the matching Test overload in a closure and
 * hands it to OnTest. OnTest does nothing once the trophy is won; otherwise it runs the test and
 * fires the callback with the trophy id only if the test returns true. Subclasses override just
 * the Test overloads they need, and the others return false, so a Track overload without a
 * matching override never awards anything.
 */
using System;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public abstract class TrophyTracker
    {
        private readonly int id;
        private readonly Action<int> onTrophyWon;
        protected readonly TrophyState trophy;

        protected TrophyTracker(int id, Action<int> onTrophyWon)
        {
            this.id = id;
            this.onTrophyWon = onTrophyWon;
            this.trophy = Settings.Career.Trophies[id];
        }

        public void Track()
        {
            // The method group resolves to the parameterless Test, matching Func<bool>.
            this.OnTest(Test);
        }

        public void Track(int id)
        {
            this.OnTest(() => Test(id));
        }

        public void Track(int p1, int p2)
        {
            this.OnTest(() => Test(p1, p2));
        }

        public void Track(int firstTo, int p1, int p2)
        {
            this.OnTest(() => Test(firstTo, p1, p2));
        }

        public void Track(Scenes.Match.Models.MatchPlay.IScoreCard scoreCard)
        {
            this.OnTest(() => Test(scoreCard));
        }

        protected virtual bool Test()
        {
            return false;
        }

        protected virtual bool Test(int id)
        {
            return false;
        }

        protected virtual bool Test(int p1, int p2)
        {
            return false;
        }

        protected virtual bool Test(int firstTo, int p1, int p2)
        {
            return false;
        }

        protected virtual bool Test(Scenes.Match.Models.MatchPlay.IScoreCard scoreCard)
        {
            return false;
        }

        private void OnTest(Func<bool> test)
        {
            if (this.trophy.IsWon) return;

            try
            {
                if (!test())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // A test that throws is logged as a warning and treated as failed, so the error
                // does not reach the caller.
                M.LogWarning("Could not test for Trophy.\n" + e);
                return;
            }

            this.onTrophyWon(this.id);
        }
    }
}
