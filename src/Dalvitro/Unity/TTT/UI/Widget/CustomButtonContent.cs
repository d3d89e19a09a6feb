/*
 * Dialog content page that draws an icon, a close button, a title and a body, plus one text button
 * near the bottom of the panel. The button disables input and then runs the click action, while
 * the close button and back requests run the close action.
 */
using System;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using WidgetSprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public class CustomButtonContent : Content
    {
        private readonly string buttonText;

        private readonly Action onClick;
        private readonly Action onClose;
        private readonly WidgetSprite iconSprite;

        public CustomButtonContent(string title, string body, string buttonText, Action onClick, float? bodyMaxWidth, bool showCloseButton = true, WidgetSprite? iconSprite = null, Action onClose = null)
            : base(title, body, bodyMaxWidth, showCloseButton)
        {
            this.buttonText = buttonText;
            this.onClick = onClick;
            // A null close action falls back to the click action, so closing then behaves just
            // like pressing the button.
            this.onClose = onClose ?? onClick;
            this.iconSprite = iconSprite ?? TTT.Atlases.DialogAtlas.Information;
        }

        public override void BackRequested()
        {
            OnCloseClicked();
        }

        protected override void OnCloseClicked()
        {
            onClose();
        }

        protected override void OnRender(Widgets.Panel panel)
        {
            RenderIcon(iconSprite);
            RenderCloseButton();

            RenderTitle(title);
            RenderBody(body, bodyMaxWidth);

            // The button is centred at half the panel width, with its y at the panel height minus
            // 70 units as converted by SY.
            instance.AddTextButton(
                buttonText,
                GuiPivotPoints.MiddleCentre,
                OnButtonClicked,
                2f,
                new Point(panel.Size.Width / 2f, panel.Size.Height - (float)(SY)70f));
        }

        private void OnButtonClicked()
        {
            DisableInput();
            onClick();
        }
    }
}
