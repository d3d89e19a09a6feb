/*
 * Keeps a DateTime stored as its tick count under a key and raises Changed with the old and new
 * values. The constructor loads the ticks, falling back to defaultDate. The setter ignores equal
 * values, saves, then notifies.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ObservableDateTime
	{
		private readonly IKeyValueStore AB;

		private readonly string BB;

		private DateTime CB;

		private Action<DateTime, DateTime> DB;

		private static Action<DateTime, DateTime> EB;

		public event Action<DateTime, DateTime> Changed
		{
			add
			{
				this.DB = (Action<DateTime, DateTime>)Delegate.Combine(this.DB, value);
			}
			remove
			{
				this.DB = (Action<DateTime, DateTime>)Delegate.Remove(this.DB, value);
			}
		}

		public DateTime Value
		{
			get
			{
				return this.CB;
			}
			set
			{
				if (this.CB == value)
				{
					return;
				}
				DateTime oldValue = this.CB;
				this.CB = value;
				this.AB.SaveString(this.BB, this.CB.Ticks.ToString());
				this.DB.Invoke(oldValue, this.CB);
			}
		}

		public ObservableDateTime(string persistentDataKey, DateTime defaultDate, IKeyValueStore connector)
		{
			this.BB = persistentDataKey;
			this.AB = connector;
			string store = connector.LoadString(persistentDataKey, defaultDate.Ticks.ToString());
			// long.Parse throws FormatException if the stored text is not a number.
			long ticks = long.Parse(store);
			this.CB = new DateTime(ticks);
			if (ObservableDateTime.EB == null)
			{
				ObservableDateTime.EB = new Action<DateTime, DateTime>(ObservableDateTime.HB);
			}
			// A private no-op handler keeps DB non-null, so Invoke works with no subscribers.
			this.DB = ObservableDateTime.EB;
		}

		private static void HB(DateTime a, DateTime b)
		{
		}
	}
}
