/*
 * Makes the target widgets for each zone fight move type. Every Create method returns a new widget
 * bound to the same disposer as the factory, so all targets are cleaned up along with it. Callers
 * hold each result as an IWidgetTarget.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Targets;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets
{
    public class TargetWidgetFactory : YObject
    {
        private readonly IDisposer disposer;

        /// <summary>
        /// The disposer goes to the base as well as being kept, so the factory is released with the
        /// widgets it makes.
        /// </summary>
        public TargetWidgetFactory ( IDisposer disposer ) : base ( disposer ) { this.disposer = disposer; }

        public IWidgetTarget CreateBlast() { return new BlastWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreateDeflect() { return new DeflectWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreateDoubler() { return new DoublerWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreateFacePunch() { return new FacepunchWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreateFlare() { return new FlareWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreateFreeze() { return new FreezeWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreateHealth() { return new HealthWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreateJab() { return new JabWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreatePoison() { return new PoisonWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreatePortal() { return new PortalWidgetTarget ( this.disposer ); }

        public IWidgetTarget CreateScale() { return new ScaleWidgetTarget ( this.disposer ); }
    }
}
