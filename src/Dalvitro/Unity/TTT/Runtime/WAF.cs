/*
 * Extends ZDB, QCB and IDisposable with CP taking an Action and WS taking a DBF.
 */
using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface WAF : ZDB, QCB, IDisposable
    {
        void CP(Action p0);
        void WS(DBF p0);
    }
}
