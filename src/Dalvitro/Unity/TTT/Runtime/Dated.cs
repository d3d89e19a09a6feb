/*
 * Keeps a DateTime in the CT store under the key str. The constructor loads the stored ticks, with
 * the given stamp as the default, and setting LastChecked writes the new ticks back and raises
 * Stamped with the old and new values.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class Dated
    {
        private readonly CT persist;
        private readonly string str;
        private DateTime lastChecked;
        private Action<DateTime, DateTime> stamped;

        public Dated(string str, DateTime stamp, CT persist)
        {
            this.str = str;
            this.persist = persist;
            var strStamp = persist.GetString(str, stamp.Ticks.ToString());
            // long.Parse throws if the stored string is not an integer.
            var ticks = long.Parse(strStamp);
            lastChecked = new DateTime(ticks);
            // The empty handler keeps stamped non-null when it is invoked.
            stamped = (prev, next) => { };
        }

        public event Action<DateTime, DateTime> Stamped
        {
            add
            {
                stamped += value;
            }
            remove
            {
                stamped -= value;
            }
        }

        public DateTime LastChecked
        {
            get
            {
                return lastChecked;
            }
            set
            {
                // An unchanged value causes no write and no event.
                if (lastChecked == value) return;
                var prev = lastChecked;
                lastChecked = value;
                persist.SetString(str, lastChecked.Ticks.ToString());
                stamped.Call(prev, lastChecked);
            }
        }
    }
}
