/*
 * Keeps an ordered list of RDD controllers, VJ, and fans each call it receives, and each QO event
 * raised by the bound bat, out to every controller in list order.
 */
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WGD : CN<PKD>, VGD
    {
        private PKD bat;

        public WGD()
        {
            VJ = new List<RDD>();
        }

        public IList<RDD> VJ { get; private set; }

        /// <summary>
        /// WJ must run before NI or OJ rely on bat; each call adds another OnBatEvent handler to
        /// the new target's QO without detaching it from a previous bat, and a null target throws a
        /// NullReferenceException.
        /// </summary>
        public void WJ(PKD target)
        {
            bat = target;
            bat.QO += OnBatEvent;
        }

        public void XJ()
        {
            foreach (RDD controller in VJ)
            {
                controller.XB();
            }
        }

        public void YJ()
        {
            foreach (RDD controller in VJ)
            {
                controller.ZB();
            }
        }

        public void ZJ()
        {
            foreach (RDD controller in VJ)
            {
                controller.BC();
            }
        }

        /// <summary>
        /// QI and OnBatEvent pass the inherited ZH to each controller, while NI passes the bound
        /// bat instead.
        /// </summary>
        protected override void QI()
        {
            foreach (RDD controller in VJ)
            {
                controller.CC(ZH);
            }
        }

        protected override void NI()
        {
            foreach (RDD controller in VJ)
            {
                controller.AC(bat);
            }
        }

        protected override PKD OJ()
        {
            return bat;
        }

        private void OnBatEvent(FJD ball)
        {
            foreach (RDD controller in VJ)
            {
                controller.WB(ZH);
            }
        }
    }
}
