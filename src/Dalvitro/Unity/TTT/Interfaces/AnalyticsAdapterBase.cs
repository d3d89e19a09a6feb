/*
 * Base class for analytics adapters, whose subclasses supply the event, screen-name and
 * user-property calls. Constructing any subclass registers that instance as Track.Adapter, so the
 * most recently constructed adapter is the one Track uses.
 */
using System;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.BroadcastEvents;

namespace Dalvitro.Unity.TTT.Interfaces
{
	public abstract class AnalyticsAdapterBase : IAnalyticsAdapter
	{
		protected AnalyticsAdapterBase()
		{
			// This runs before the subclass constructor body, so Track can already reach the
			// instance while that body has not yet run.
			Track.Adapter = this;
		}
		
		public abstract void Record(string name);
		public abstract void Record(string name, params IAnalyticsParameter[] parameters);
		public abstract void ClearScreenName();
		public abstract void SetScreenName(string name, Type screenType);
		public abstract void SetUsedId(string id);
		public abstract void ClearUserProperty(string name);
		public abstract void SetUserProperty(string name, string value);
	}
}
