/*
 * Extends ZDB, QCB and IDisposable with two methods, CP and AV, each taking a single Action
 * callback.
 */
using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TSF : ZDB, QCB, IDisposable
    {
        void CP(Action p0);
        void AV(Action p0);
    }
}
