using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class BoostProvider : IBoostProvider
    {
        /// <summary>
        /// Boost units spent per shot.
        /// </summary>
        const float PerShot = 1;
        readonly Func<float> getLevel;
        readonly Action<float> setLevel;


        public static IBoostProvider Create ()
        {
            return new BoostProvider (() => Settings.Career.BoostLevel, v => Settings.Career.BoostLevel = v);
        }


        private BoostProvider (Func<float> getLevel, Action<float> setLevel)
        {
            this.getLevel = getLevel;
            this.setLevel = setLevel;
        }


        public float Level
        {
            get { return getLevel (); }
            private set { setLevel (value); }
        }


        /// <summary>
        /// dispMag is unused. Returns the amount actually taken, e.g. level 2.6 drops to
        /// floor(1.6)=1 and returns 1.6; a level below 1 drops to 0 and returns what was left.
        /// </summary>
        public float DecrementForShot (float dispMag)
        {
            var l = Math.Max (0f, (Level - PerShot).Floor ());
            var s = Level - l;

            Level = l;
            return s;
        }


        public float GetBoostForShot ()
        {
            // Capped at one shot's worth; below that the whole remaining level is returned.
            if (Level > PerShot) return PerShot;
            return Level;
        }
    }
}
