/*
 * Shows a dialog saying boost is unavailable and returns control through onContinue when it
 * closes. Input is disabled while the dialog animates in or out. CloseDialog is registered with
 * the native back listener, so the back button and the dialog's own close path behave the same.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using System;
    using Extensions;
    using Interfaces;
    using Scenes.Match.Views;
    using Services;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Extensions;

    /// <summary>
    /// Orchestrator that manages the overlay dialog for boosting the meter
    /// </summary>
    public class BoostUnavailableDialogController : IDisposable
    {
        private readonly INativeBackListener backListener;
        private BoostUnavailableDialogView dialog;
        private Action onContinue;

        public BoostUnavailableDialogController()
        {
            backListener = SL.Get<INativeBackListener>();
        }

        private static string GetMessage()
        {
            return TempTranslationsProvider.Get("BoostUnavailableDialogController.GetMoreByWinningAchievementsInCareer");
        }

        public void Display(float level, Action onContinue)
        {
            Context.Input.Disable();

            this.onContinue = onContinue;

            // Pushed before the view exists; CloseDialog pops it again, and Dispose removes it if
            // the dialog never closed.
            backListener.Push(CloseDialog);
            var adboostMessage = GetMessage();

            dialog = new BoostUnavailableDialogView(level, adboostMessage, CloseDialog);
            dialog.Display(Context.Input.Enable).Asynchronously();
        }

        public void Dispose()
        {
            backListener.EnsureNot(CloseDialog);
            dialog.DisposeIfNotNull();
        }

        private void CloseDialog()
        {
            Context.Input.Disable();
            backListener.Pop(CloseDialog);

            // onContinue runs only after the 0.3 second exit animation.
            dialog.AnimateOutAndDispose(0.3f, onContinue).Asynchronously();
        }
    }
}
