/*
 * Declares a single-method interface whose JB takes a bool, the ZEB and BFB pair also used by UPF,
 * and an Action callback.
 */
using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface VIF
    {
        void JB(bool p0, ZEB p1, BFB p2, System.Action p3);
    }
}
