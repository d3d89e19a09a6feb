/*
 * Pairs a Tip with an importance weight and a display condition. When no condition is given, one
 * static delegate returning true is created the first time it is needed and shared by every later
 * entry built without one.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class TipEntry
    {
        private readonly Func<bool> condition;
        private readonly Tip tip;
        private float weight;
        private static Func<bool> alwaysAvailable;

        public TipEntry(float weight, int size, string text, Func<bool> condition = null)
        {
            Importance = weight;

            Func<bool> resolved = condition;
            // Replacing a null condition here keeps CanBeDisplayed from calling Invoke on null.
            if (condition == null)
            {
                if (alwaysAvailable == null)
                {
                    alwaysAvailable = new Func<bool>(IsAlwaysAvailable);
                }
                resolved = alwaysAvailable;
            }

            this.condition = resolved;
            this.tip = new Tip(size, text);
        }

        // <instance methods>
        private static bool IsAlwaysAvailable()
        {
            return true;
        }

        /// <summary>
        /// Returns the same Tip instance on every call.
        /// </summary>
        public Tip GetTip()
        {
            return this.tip;
        }

        // <properties>
        public bool CanBeDisplayed
        {
            get
            {
                // The condition runs on every read, so the answer can differ between reads.
                return this.condition.Invoke();
            }
        }

        public float Importance
        {
            get
            {
                return weight;
            }
            private set
            {
                weight = value;
            }
        }
    }
}
