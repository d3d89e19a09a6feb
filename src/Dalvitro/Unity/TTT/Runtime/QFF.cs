/*
 * HB ignores an OSF for which get_OB is true or whose get_MB equals EIB.DIB.AB. Any other OSF
 * leads to IB.PC, its get_IB being written to the XEB's NB, and then IB.SC with that skin, in that
 * order.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QFF : LFF
    {
        private readonly XEB settings;
        public QFF(XEB skinSettings, Action onDone) : base(onDone)
        {
            settings = skinSettings;
        }

        public override void HB(OSF skin)
        {
            if (skin.get_OB())
            {
                return;
            }
            if (skin.get_MB() == EIB.DIB.AB)
            {
                return;
            }
            IB.PC();
            settings.NB = skin.get_IB();
            IB.SC(skin);
        }
    }
}
