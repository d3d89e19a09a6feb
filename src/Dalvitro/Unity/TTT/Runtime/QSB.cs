/*
 * Base for a lesson-list controller that holds a view DB of type A and at most one running KCB
 * lesson. KH turns a chosen XW into the matching lesson. It passes DB, IF as the close callback,
 * and a static method that sets one CB flag on JPB.XB when that lesson completes. Dispose releases
 * the lesson and then the view.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class QSB<A> : ECB where A : USB
    {
        KCB lesson;

        protected abstract void IF();

        protected A DB;

        public void Dispose()
        {
            UJ.AB(lesson);

            UJ.AB(DB);
        }

        /// <summary>
        /// The previous lesson is released before the new one is stored and started, so two lessons
        /// never run side by side.
        /// </summary>
        void StartLesson(KCB newLesson)
        {
            UJ.AB(lesson);

            lesson = newLesson;

            lesson.FB();
        }

        /// <summary>
        /// The cast to TSB holds because A derives from USB, which implements TSB. XW values
        /// without a case start nothing.
        /// </summary>
        protected void KH(XW a)
        {
            BD.YC.HB();

            switch (a)
            {
                case XW.AdvancedServe:

                    StartLesson(new LCB((TSB)DB, new Action(IF), CompleteAdvancedServe));
                    break;

                case XW.Return:

                    StartLesson(new MCB((TSB)DB, new Action(IF), CompleteReturn));
                    break;

                case XW.Serve:

                    StartLesson(new NCB((TSB)DB, new Action(IF), CompleteServe));
                    break;

                case XW.Spin:

                    StartLesson(new OCB((TSB)DB, new Action(IF), CompleteSpin));
                    break;

                default:

                    break;
            }
        }

        static void CompleteAdvancedServe()
        {
            JPB.XB.JB.CB = true;
        }

        static void CompleteReturn()
        {
            JPB.XB.MB.CB = true;
        }

        static void CompleteServe()
        {
            JPB.XB.NB.CB = true;
        }

        static void CompleteSpin()
        {
            JPB.XB.OB.CB = true;
        }
    }
}
