/*
 * Abstract POB base that fills each factory override with a new instance of a class from this
 * namespace. In override order these are YSD, JSD, RSD, SSD, TSD, KSD, NSD, OSD, USD and XSD. SB
 * ignores its services argument, and subclasses supply the AHB settings passed to the base
 * constructor.
 */
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class VSD : Unity.Runtime.POB
    {
        protected VSD(Unity.Runtime.AHB settings) : base(settings)
        {
        }

        protected override OB SB(ID services)
        {
            return new YSD();
        }

        protected override KAB AC()
        {
            return new JSD();
        }

        protected override NAB DC()
        {
            return new RSD();
        }

        protected override UAB FC()
        {
            return new SSD();
        }

        protected override QBB MC()
        {
            return new TSD();
        }

        protected override RBB NC()
        {
            return new KSD();
        }

        protected override UBB OC()
        {
            return new NSD();
        }

        protected override BB PC()
        {
            return new OSD();
        }

        protected override DHG UC()
        {
            return new USD();
        }

        protected override FHB YC()
        {
            return new XSD();
        }
    }
}
