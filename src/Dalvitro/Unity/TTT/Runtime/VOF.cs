/*
 * Extends ZDB, QCB and IDisposable with CP, which takes an optional Action, a parameterless NU,
 * and OU taking a string.
 */
using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface VOF : ZDB, QCB, IDisposable
    {
        /// <summary>
        /// Called through VOF with no argument, CP receives null.
        /// </summary>
        void CP(Action p0 = null);
        void NU();
        void OU(string p0);
    }
}
