/*
 * Button content page whose single button carries the common translated OK label and runs onOk.
 * The other arguments pass straight through, so closing also runs onOk unless onClose is given.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;
using WidgetSprite = Dalvitro.Unity.Ui.Orthographic.Sprite;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public class OkContent : CustomButtonContent
    {
        public OkContent(string title, string body, Action onOk, float? bodyMaxWidth = null, bool showCloseButton = true, WidgetSprite? iconSprite = null, Action onClose = null) : base(title, body, TempTranslationsProvider.Get("CommonTranslations.Ok"), onOk, bodyMaxWidth, showCloseButton, iconSprite, onClose)
        {
        }
    }
}
