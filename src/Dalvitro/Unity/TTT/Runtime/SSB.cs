/*
 * Concrete lesson-list controller built on a VSB view. PH registers with LHB and passes EC, PC and
 * NC to an MC chain with 0.1f. IF calls NC, so closing a lesson brings the list back. Closing the
 * list runs Finish, which restores the camera through OC and calls onFinished.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SSB : QSB<VSB>
    {
        readonly Action onFinished;

        public SSB(VRC cameraView, Action onFinished)
        {
            this.onFinished = onFinished;

            // VSB calls this factory in its own constructor, before DB is assigned, so
            // CreateLessons must not read DB. KH reads DB only later, when a lesson is picked.
            Func<HW> createLessons = CreateLessons;

            DB = new VSB(cameraView, createLessons);
        }

        public void PH()
        {
            LHB.EB(this);

            MC.EB(DB.EC).HB(0.1f).GB(DB.PC).GB(DB.NC).FB(null);
        }

        protected override void IF()
        {
            DB.NC();
        }

        void OnLessonsClosed()
        {
            BD.YC.HB();

            Finish();
        }

        void Finish()
        {
            BD.YC.HB();

            DB.OC();

            onFinished();
        }

        HW CreateLessons()
        {
            return OD.DB<OZ>().CreateLessons(new Action(OnLessonsClosed), new Action<XW>(KH));
        }
    }
}
