/*
 * Extends ZDB, QCB and IDisposable with three methods, CP, BQ and PS, each taking one Action
 * callback.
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
    public interface UWE : ZDB, QCB, IDisposable
    {
        void CP(Action p0);
        void BQ(Action p0);
        void PS(Action p0);
    }
}
