/*
 * Dialog content page that draws an icon, a close button, a title and a body, with no action
 * button. The icon defaults to the dialog atlas's information sprite. Closing runs the close
 * action only when one was supplied, so a null action makes closing do nothing.
 */
using System;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using WidgetSprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public class CustomContent : Content
    {
        private readonly Action onClose;
        private readonly WidgetSprite iconSprite;

        public CustomContent(string title, string body, float? bodyMaxWidth = null, bool showCloseButton = true, WidgetSprite? iconSprite = null, Action onClose = null)
            : base(title, body, bodyMaxWidth, showCloseButton)
        {
            this.onClose = onClose;
            this.iconSprite = iconSprite ?? DialogAtlas.Information;
        }

        protected override void OnCloseClicked()
        {
            if (onClose != null)
            {
                onClose();
            }
        }

        protected override void OnRender(Panel panel)
        {
            RenderIcon(iconSprite);
            RenderCloseButton();

            RenderTitle(title);
            RenderBody(body, bodyMaxWidth);
        }
    }
}
