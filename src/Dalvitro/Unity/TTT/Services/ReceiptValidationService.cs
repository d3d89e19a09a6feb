/*
 * Reports whether the player has spent from Profile.HasSpent. Once Start has subscribed it, the
 * service sets that flag on every ProductPurchasedEvent, so Start must be called for purchases to
 * be noticed.
 */
using Dalvitro.Unity.TTT.BroadcastEvents;
using static Dalvitro.Unity.TTT.Data.Settings;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Services
{
  public class ReceiptValidationService : IReceiptValidationService
  {
    public bool HasPlayerSpent { get { return Profile.HasSpent; } }

    public void Start()
    {
      UnityEngine.Debug.Log("***************** ReceiptValidationService.Start");
      Context.Eventing.SubscribeToEvent<ProductPurchasedEvent>(e => { Profile.HasSpent = true; });
    }
  }
}
