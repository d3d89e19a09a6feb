/*
 * Couples a CountdownAndScorerView with a tick-tock sound effect, so starting or stopping the
 * timer also plays or stops the sound. The Score setter resizes the view when the number's digit
 * count changes, and Hide and Restore act on the view only when the visible flag says a change is
 * needed. Dispose releases both the sound and the view.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class CountdownTimerAndScorer : IDisposable
    {
        private readonly ISoundEffect soundEffect;

        private readonly CountdownAndScorerView view;
        private int score;
        /// <summary>
        /// Starts false, so Hide does nothing until Restore has run once.
        /// </summary>
        private bool visible;

        public CountdownTimerAndScorer(int targetTime, String scorerText, int initialScore, Action onTimerFired, bool redToGreen, IInstance parent = null)
        {
            score = initialScore;

            soundEffect = Sfx.Effects.TickTock(true);

            view = new CountdownAndScorerView(targetTime, scorerText, initialScore.ToString(), onTimerFired, parent, redToGreen);
        }

        public int Score
        {
            get { return score; }
            set
            {
                var newScoreString = value.ToString();
                var oldScoreString = score.ToString();

                // Resizing happens only when the length changes; lengths other than 1 to 5 keep
                // the current size. Example: 9 to 10 goes from length 1 to 2 and calls
                // ExpandForTwoDigits; a minus sign counts as a character, so -5 is length 2.
                if (newScoreString.Length != oldScoreString.Length)
                {
                    if (newScoreString.Length == 1)
                    {
                        view.ExpandForOneDigits();
                    }
                    else if (newScoreString.Length == 2)
                    {
                        view.ExpandForTwoDigits();
                    }
                    else if (newScoreString.Length == 3)
                    {
                        view.ExpandForThreeDigits();
                    }
                    else if (newScoreString.Length == 4)
                    {
                        view.ExpandForFourDigits();
                    }
                    else if (newScoreString.Length == 5)
                    {
                        view.ExpandForFiveDigits();
                    }
                }

                score = value;
                view.Score = newScoreString;
            }
        }

        public void AddTime(int t)
        {
            view.AddTime(t);
        }

        public void Dispose()
        {
            soundEffect.DisposeIfNotNull();
            view.DisposeIfNotNull();
        }

        public void Hide()
        {
            if (!visible)
                return;

            visible = false;
            view.Hide();
        }

        public void Prepare()
        {
            view.LoadResources();
        }

        public void Restore()
        {
            if (visible) // no need to restore if we haven't been hidden
                return;

            visible = true;
            view.Restore();
        }

        public void StartTimer()
        {
            soundEffect.Play(0f);
            // The sound starts before the view's timer; StopTimer stops them in the same order.
            view.StartTimer();
        }

        public void StopTimer()
        {
            soundEffect.Stop();
            view.StopTimer();
        }
    }
}
