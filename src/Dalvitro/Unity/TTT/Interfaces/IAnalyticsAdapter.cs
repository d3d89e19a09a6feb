/*
 * Analytics sink that records named events with optional IAnalyticsParameter values, sets or
 * clears screen names and user properties, and sets an id through SetUsedId.
 */
using System;
using Dalvitro.Unity.TTT.Analytics;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IAnalyticsAdapter
    {
        void ClearScreenName();

        void ClearUserProperty(string name);
        void Record(string name);

        void Record(string name, params IAnalyticsParameter[] parameters);
        void SetScreenName(string name, Type screenType);
        void SetUsedId(string id);

        void SetUserProperty(string name, string value);
    }
}
