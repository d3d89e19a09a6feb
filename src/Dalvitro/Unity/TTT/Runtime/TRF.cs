/*
 * Extends ZDB, QCB and IDisposable with CP taking an Action, a parameterless ZS, and ZU taking an
 * int.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TRF : ZDB, QCB, IDisposable
    {
        void CP(Action p0);
        void ZS();
        /// <summary>
        /// Any int value, including zero and negative values, is accepted by this signature.
        /// </summary>
        void ZU(int p0);
    }
}
