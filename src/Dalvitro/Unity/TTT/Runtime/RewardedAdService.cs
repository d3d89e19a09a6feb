/*
 * Gives popup code a per-mode view of a reward-ad auto timer stored in GameSettings, one for
 * player killing and one for board eliminations. Each instance holds a getter and setter bound to
 * one static setting. The timer therefore lives in GameSettings, and every instance for the same
 * mode sees and changes the same value. RemainingIfShownOnce previews what RequestAndDeplete would
 * return now, without changing the timer.
 */
using System;
using Dalvitro.Unity;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RewardedAdService : IPopupClerk
    {
        /// <summary>
        /// Static readonly, so every instance for a mode shares the same delegate objects.
        /// </summary>
        private static readonly Func<float> GetPlayerKillingTimer = () => GameSettings.PlayerKilling.RewardAdAutoTimer;
        private static readonly Action<float> SetPlayerKillingTimer = delegate (float value) { GameSettings.PlayerKilling.RewardAdAutoTimer = value; };

        private static readonly Func<float> GetBoardEliminationsTimer = delegate() { return GameSettings.BoardEliminations.RewardAdAutoTimer; };
        private static readonly Action<float> SetBoardEliminationsTimer = delegate(float value) { GameSettings.BoardEliminations.RewardAdAutoTimer = value; };

        private readonly Func<float> _get;

        private readonly Action<float> _set;

        /// <summary>
        /// Reads and writes go straight through to GameSettings; nothing is cached in this object.
        /// </summary>
        public float RewardAdAutoTimer
        {
            get { return this._get(); }
            private set { this._set(value); }
        }

        private RewardedAdService(Func<float> get, Action<float> set)
        {
            this._get = get;
            this._set = set;
        }

        public static IPopupClerk CreateForPlayerKilling()
        {
            var func = GetPlayerKillingTimer;
            var action = SetPlayerKillingTimer;
            return new RewardedAdService(func, action);
        }

        public static IPopupClerk CreateForBoardEleminations()
        {
            var func = GetBoardEliminationsTimer;
            var action = SetBoardEliminationsTimer;
            return new RewardedAdService(func, action);
        }

        /// <summary>
        /// Removes at most one unit from the timer, never drops it below zero, and returns what was
        /// removed. Example: 2.5 becomes 1.5 and returns 1; 0.4 becomes 0 and returns 0.4.
        /// </summary>
        public float RequestAndDeplete(float amount)
        {
            float num = Math.Max(this.RewardAdAutoTimer - 1f, 0f);
            float result = this.RewardAdAutoTimer - num;
            this.RewardAdAutoTimer = num;
            return result;
        }

        /// <summary>
        /// Equivalent to the smaller of the timer and 1, which is what RequestAndDeplete would take
        /// right now.
        /// </summary>
        public float RemainingIfShownOnce()
        {
            if (this.RewardAdAutoTimer > 1f)
            {
                return 1f;
            }
            return this.RewardAdAutoTimer;
        }
    }
}
