/*
 * On-screen back button. A click listener can be set, cleared or ensured absent, and the button
 * can be enabled or disabled and faded out and in. Show and Hide accept delays and optional
 * completion callbacks.
 */
namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    public interface IBackButton : System.IDisposable
    {
        #region Public methods

        void ClearClickListener();

        void Disable();

        void Enable();

        void EnsureListenerIsnt(System.Action onBackButtonClicked);

        void FadeInOut(float timeOut, float timeIn, float alpha, float delayIn = 0f);

        void Hide(System.Action onComplete = null);

        void Hide(float delay, System.Action onComplete = null);

        void SetClickListener(System.Action onBackButtonClicked);

        void Show();

        void Show(float delay);

        void Show(float delay, System.Action onComplete);

        #endregion
    }
}
