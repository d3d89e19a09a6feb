/*
 * Draws random points inside a mode's bounds and rejects any point whose zone scores under 0.23
 * against some mode in the list given at construction.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class JDE : PN
    {
        private readonly IList<KDE> _modes;

        public JDE(TC sceneContext, IList<KDE> xModes) : base(sceneContext)
        {
            _modes = xModes;
        }

        public QG VR(KDE mode)
        {
            int num = 0;
            int attempt;
            float x;
            float y;
            bool flag;
            do
            {
                // UnityEngine.Random.Range with floats includes both ends; for an NDE, QB and PB
                // are the min and max corners passed to its constructor.
                x = UnityEngine.Random.Range(mode.QB.BB, mode.PB.BB);
                y = UnityEngine.Random.Range(mode.QB.CB, mode.PB.CB);
                flag = IsClear(mode, x, y);
                if (flag)
                {
                    break;
                }
                attempt = num;
                num = attempt + 1;
            }
            while (attempt < 30000);
            return new QG(x, y);
        }

        private bool IsClear(KDE mode, float x, float y)
        {
            ZCB zone = mode.XB(x, y);
            // The list may include mode itself, and an empty list lets the first point drawn pass.
            foreach (KDE other in _modes)
            {
                if (other.LB.IB(zone) < 0.23f)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
