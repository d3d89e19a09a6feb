/*
 * Reports pointer interaction with an assigned instance through events that carry the instance and
 * hit point. These cover press, release, click, secondary click, and a held pointer leaving or
 * returning.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Listeners
{
    public interface IClickListener
    {
        IInstance Instance { get; set; }

        LayerMask LayerMask { get; set; }

        event InstanceHitEventHandler Click;

        event InstanceHitEventHandler Down;

        event InstanceHitEventHandler DownLeave;

        event InstanceHitEventHandler DownReturn;

        event InstanceHitEventHandler SecondaryClick;

        event InstanceHitEventHandler Up;
    }
}
