/*
 * Wraps an existing game object as widget content; Animate is a no-op hook that information views
 * call on display.
 */
namespace Dalvitro.Unity.TTT.UI.Widget.Sheets.ControlInformations
{
    using Dalvitro.Unity.Widgets;

    public abstract class InformationContent : Instance
    {
        protected InformationContent(IHaveGameObject instance)
            : base(instance.GameObject)
        {
        }

        public virtual void Animate()
        {
        }
    }
}
