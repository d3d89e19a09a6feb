/*
 * Dialog content with a single button labelled by the translated continue text, which invokes
 * onContinue; every other option passes straight to CustomButtonContent.
 */
namespace Dalvitro.Unity.TTT.UI.Widget {
    using System;
    using Interfaces;
    using Ui.Orthographic;

    public class ContinueContent :CustomButtonContent{
        public ContinueContent(string title, string body, Action onContinue, float? bodyMaxWidth = null, bool showCloseButton = true, Sprite? iconSprite = null, Action onClose = null) : base(title, body, TempTranslationsProvider.Get("CommonTranslations.Continue"), onContinue, bodyMaxWidth, showCloseButton, iconSprite, onClose)
        {
        }
    }
}
