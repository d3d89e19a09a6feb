/*
 * Base for objects holding a QD in AB, which subclasses fill through the CB setter. Dispose calls
 * the GB hook before passing AB to UJ.AB.
 */
using System;
using Dalvitro.Core.Runtime;
using Lanrimex.Core.Runtime;
using Lanrimex.Unity.Core.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class KUB : JUB, IDisposable
    {
        protected QD AB;

        public abstract QD CB
        {
            set;
        }

        public abstract void DB();

        public void Dispose()
        {
            GB();
            UJ.AB(AB);
        }

        public void EB()
        {
            AB.BM(0f);

            // The true argument includes inactive objects, so AB.AL itself and every Transform
            // under it are activated.
            foreach (Transform child in AB.AL.GetComponentsInChildren<Transform>(true))
            {
                child.gameObject.SetActive(true);
            }
        }

        public virtual void FB()
        {
        }

        protected virtual void GB()
        {
        }
    }
}
