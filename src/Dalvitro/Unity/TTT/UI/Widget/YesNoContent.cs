/*
 * Dialog content with a question icon, a title, a body and No/Yes buttons. Back, the close button
 * and No all lead to onNo, while Yes leads to onYes.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.Widget
{
   public class YesNoContent : Content
   {
      private readonly Action onNo;
      private readonly Action onYes;

      public YesNoContent(string title, string body, Action onYes, Action onNo, float? bodyMaxWidth = null, Boolean showCloseButton = true) :
         base(title, body, bodyMaxWidth, showCloseButton)
      {
         this.onYes = onYes;
         this.onNo = onNo;
      }

      public override void BackRequested()
      {
         OnCloseClicked();
      }

      /// <summary>
      /// Back goes through here as well, and unlike OnNoClicked this path calls onNo without
      /// disabling input first.
      /// </summary>
      protected override void OnCloseClicked()
      {
         onNo.Invoke();
      }

      protected override void OnRender(Panel panel)
      {
         DisableInput();
         RenderIcon(DialogAtlas.Question);
         RenderCloseButton();
         RenderTitle(title);
         RenderBody(body, bodyMaxWidth);

         var noText = TempTranslationsProvider.Get("CommonTranslations.No");
         // The two buttons sit 20 scaled units either side of the panel's horizontal centre, 40
         // units up from the bottom.
         instance.AddNoButton(noText, OnNoClicked, new Point(x: panel.Size.Width / 2 - 20.SX(), y: panel.Size.Height - 40F.SY()));
         var yesText = TempTranslationsProvider.Get("CommonTranslations.Yes");
         instance.AddYesButton(yesText, OnYesClicked, new Point(x: panel.Size.Width / 2 + 20.SX(), y: panel.Size.Height - 40F.SY()));
      }

      private void OnNoClicked()
      {
         // Input is disabled before the callback runs, and each button does the same.
         DisableInput();
         onNo();
      }

      private void OnYesClicked()
      {
         DisableInput();
         onYes();
      }
   }
}
