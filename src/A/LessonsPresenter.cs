namespace A
{
    using System;
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class LessonsPresenter : ZYB<ILessonsPresentable>
    {
        private readonly Action onClose;
        private readonly Action<XW> onSelect;

        public LessonsPresenter(Action onClose, Action<XW> onSelect) : base(false)
        {
            this.onClose = onClose;
            this.onSelect = onSelect;
        }

        public void RequestContinue()
        {
            this.RequestClose();
        }
        /// <summary>
        /// Closes the view, calls onClose, then lets it animate out over 0.2 seconds. RequestContinue
        /// takes the same path.
        /// </summary>
        public void RequestClose()
        {
            base.YC.ZI();
            this.onClose();
            base.YC.AnimateOut(0.2f);
        }
        /// <summary>
        /// Here the view closes with no delay before onSelect runs, so the selection handler works
        /// with the view already dismissed.
        /// </summary>
        public void RequestTutorial(XW choice)
        {
            base.YC.ZI();
            base.YC.AnimateOut(0f);
            this.onSelect(choice);
        }
    }
}
