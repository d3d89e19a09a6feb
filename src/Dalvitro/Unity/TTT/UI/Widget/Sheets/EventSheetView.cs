/*
 * Hosts a career event description inside a sheet by handing all the work to a controller. The
 * sheet is created first and given to the controller as its parent, then the controller is
 * prepared and displayed in sequence. Enable, Disable, ticker text and disposal are passed on to
 * the controller.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Sheets
{
    using System;
    using Dalvitro.Unity.Extensions;
    using Extensions;
    using Scenes.Match;
    using Scenes.Match.CareerEvents;
    using Widgets = Dalvitro.Unity.Widgets;

    public class EventSheetView : BaseSheetView
    {
        private readonly IEventDescriptionController controller;
        private readonly Widgets.IInstance parent;
        private readonly Point position;

        public EventSheetView(Widgets.IInstance parent, Point position, IEventDescriptionController controller)
        {
            this.parent = parent;
            this.position = position;
            this.controller = controller;
        }

        public override void UpdateTicker(Action<string> updateTicker)
        {
            var text = this.controller.GetTickerText();
            updateTicker(text);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            this.controller.Disable();
        }

        protected override void OnDispose()
        {
            this.controller.DisposeIfNotNull();
            this.sheet.DisposeIfNotNull();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            this.controller.Enable();
        }

        protected override void OnPrepare()
        {
            sheet = CreateSheet(this.parent, "EventSheet", this.position);
            // The parent is set before the chain starts, so Prepare and Display already see the
            // sheet.
            this.controller.Parent = this.sheet;

            Chains.Start.With(this.controller.Prepare)
             .Then(this.controller.Display)
             .Run();
        }
    }
}
