/*
 * Shows the advert for a placement; it takes a completion Action and an optional reward Action.
 */
using Dalvitro.Unity.TTT.Services.Adverts;
using System;

namespace Dalvitro.Unity.TTT.RemoteConfig
{
    public interface IRemoteConfigAdvertBridge
    {
        void ShowAdForPlacement(AdPlacement placement, Action onComplete, Action applyReward = null);
    }
}
