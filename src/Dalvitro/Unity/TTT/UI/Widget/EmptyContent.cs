/*
 * Blank content page with an empty title and body, zero body width and no close button. Every hook
 * does nothing, except that closing and hiding invoke their callback at once, so callers waiting
 * on them still continue.
 */
using System;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Lanrimex.Core.Extensions;
using WidgetSprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public class EmptyContent : Content
    {
        public EmptyContent() : base("", "", 0, false)
        { }

        protected override void OnCloseClicked()
        { }

        protected override void OnClosing(Action oc = null)
        {
            oc.InvokeIfNotNull();
        }

        protected override void OnDisplayed()
        { }

        protected override void OnHiding(Action oc)
        {
            oc();
        }

        protected override void OnRender(Panel panel)
        { }
    }
}
