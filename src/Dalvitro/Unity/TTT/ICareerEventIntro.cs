using System;

namespace Dalvitro.Unity.TTT
{
    /// <summary>
    /// An introduction to an event in the career game, commonly tournaments,
    /// but also used by skittles and squares. Allows uniform code in the Scene
    /// <see cref="CareerEventIntro"/>.
    /// </summary>
    public interface ICareerEventIntro : IDisposable
    {
        /// <summary>
        /// Display to the player, on complete is notified when the the introduction has been played.
        /// </summary>
        void Display(Action onComplete);

        /// <summary>
        /// Hide from the player, on complete is notified when the game scene can proceed to be displayed.
        /// </summary>
        void Hide(Action onComplete);

        /// <summary>
        /// Prepare to display, for instance switch on self and give instructions,
        /// again notified back when done.
        /// </summary>
        void Prepare(Action onComplete);

        /// <summary>
        /// Sound on card selection.
        /// </summary>
        void PlaySelectSound();
    }
}
