/*
 * Combines ZDB, QCB and IDisposable with one CP method taking an Action.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ZTF : ZDB, QCB, IDisposable
    {
        void CP(Action p0);
    }
}
