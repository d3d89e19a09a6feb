/*
 * Builds five NDE modes with fixed bounds and point values of 100, 25, 25, 10 and 0, keeps the
 * last as BF, and exposes calls that act on one mode by index. SM and RJ pass the whole array to
 * BK.AB. XR holds a JGC whose lambda collects the zones of the modes that are usable at that
 * moment, and AS runs the same check for a single position. Derived classes implement HN and IN
 * and get the destroy and respawn actions as CF and DF.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public abstract class ODE : PN
    {
        protected readonly KDE BF;
        protected readonly Action CF;
        protected readonly Action DF;
        protected readonly KDE[] EF;
        private JGC _zones;
        private static Action<KDE> _resetMode;
        private static Action<KDE> _destroyMode;

        public abstract void HN(byte wallIndex, byte joystickActionType);

        public abstract void IN(byte joystickActionType);

        protected ODE(TC sceneContext, Action onArrived, Action destroyAction, Action respawnAction) : base(sceneContext)
        {
            CF = destroyAction;
            DF = respawnAction;
            // All five modes share onArrived, and mode 4 also passes it to its view through
            // zfe.YU.
            ZFE zfe = new ZFE(this);
            EF = new KDE[]
            {
                new NDE(0, 100, zfe.CV(), new QG(-2.14f, 3.34f), new QG(2.11f, 5.2799997f), onArrived),
                new NDE(1, 25, zfe.AV(), new QG(-1.98f, 3.3600001f), new QG(1.99f, 5.11f), onArrived),
                new NDE(2, 25, zfe.BV(), new QG(-1.98f, 3.3600001f), new QG(1.99f, 5.11f), onArrived),
                new NDE(3, 10, zfe.ZU(), new QG(-1.9f, 3.55f), new QG(1.9f, 5.05f), onArrived),
                new NDE(4, 0, zfe.YU(onArrived), new QG(-2.14f, 3.34f), new QG(2.11f, 5.2799997f), onArrived)
            };
            BF = EF[4];
            // UB, which calls the view's QM on an NDE, runs for modes 0 to 3 but not for BF.
            EF[0].UB();
            EF[1].UB();
            EF[2].UB();
            EF[3].UB();
            set_XR(new JGC(() =>
            {
                // The query and ToArray sit inside the lambda, so each call rebuilds the array
                // from the current KB values.
                var query = from KDE xmode in EF
                            where xmode.KB
                            select xmode.LB;
                return query.ToArray();
            }));
        }
        [System.Runtime.CompilerServices.SpecialName]
        public JGC get_XR()
        {
            return _zones;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_XR(JGC value)
        {
            _zones = value;
        }

        public void YR(byte index)
        {
            // For an NDE, a lock makes AC return early, so a pending target waits until WB clears
            // the lock; an index above 4 throws IndexOutOfRangeException.
            EF[index].MB = true;
        }

        public void SJ(int index)
        {
            EF[index].VB();
        }

        public virtual void SM()
        {
            KDE[] modes = EF;
            // The static delegate is created on first use and reused by later SM calls; RJ does
            // the same with _destroyMode.
            if ((object)_resetMode == null)
            {
                _resetMode = ResetMode;
            }
            BK.AB(modes, _resetMode);
        }

        public byte ZR(byte index)
        {
            return EF[index].SB;
        }

        public void RJ()
        {
            KDE[] modes = EF;
            if ((object)_destroyMode == null)
            {
                _destroyMode = DestroyMode;
            }
            BK.AB(modes, _destroyMode);
        }

        public bool AS(Vector3 position, out KDE outXMode)
        {
            outXMode = null;
            // Modes are checked in array order, so where usable zones overlap the lowest index
            // wins; when none matches, outXMode stays null.
            foreach (KDE xmode in EF)
            {
                if (xmode.KB && xmode.LB.GB(position))
                {
                    outXMode = xmode;
                    return true;
                }
            }
            return false;
        }

        private static void ResetMode(KDE mode)
        {
            mode.WB();
        }

        private static void DestroyMode(KDE mode)
        {
            mode.BC();
        }
    }
}
