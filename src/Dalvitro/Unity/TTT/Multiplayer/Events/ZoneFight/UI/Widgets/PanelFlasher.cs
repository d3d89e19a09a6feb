/*
 * Drives a lit panel overlay that can be held on, held off, or blinked. Flash starts a coroutine
 * that turns the panel on for half a second and off for half a second. Each pass starts the next
 * one, and the loop stops when isFlashing is cleared. Lit, UnLit and Flash each stop any running
 * flash first. Stopping leaves the panel in its last on or off state.
 */
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets
{
    public class PanelFlasher
    {
        private readonly IInstance koPanelLit;
        private bool isFlashing;
        /// <summary>
        /// Tracks whether the panel is currently on. It is used to restore that state when flashing
        /// stops.
        /// </summary>
        private bool isLitten;

        public PanelFlasher ( IInstance koPanelLit, IMaterialis materialis )
        {
            this.koPanelLit = koPanelLit;
            // The lit panel is given the shared material at construction.
            koPanelLit.AddMaterial ( materialis );
        }

        public void Flash()
        {
            Stop();
            if ( this.isFlashing ) return;
            this.isFlashing = true;
            FlashLoop().Asynchronously();
        }

        public void Lit()
        {
            Stop();
            this.isLitten = true;
            this.koPanelLit.Enable();
        }

        public void UnLit()
        {
            Stop();
            this.isLitten = false;
            this.koPanelLit.Disable();
        }

        /// <summary>
        /// A single half-second-on, half-second-off cycle. isFlashing is checked before each
        /// visible change, so a stop takes effect within half a second.
        /// </summary>
        private IEnumerator FlashLoop()
        {
            if ( ! this.isFlashing )
            {
                StopPanelOnCorrectState();
                yield break;
            }

            this.koPanelLit.Enable();
            this.isLitten = true;
            yield return new UnityEngine.WaitForSeconds ( 0.5f );

            if ( ! this.isFlashing )
            {
                StopPanelOnCorrectState();
                yield break;
            }

            this.koPanelLit.Disable();
            this.isLitten = false;
            yield return new UnityEngine.WaitForSeconds ( 0.5f );

            if ( ! this.isFlashing )
            {
                StopPanelOnCorrectState();
                yield break;
            }

            // The next cycle runs as a new coroutine instead of a loop inside this one.
            FlashLoop().Asynchronously();
        }

        private void Stop()
        {
            if ( ! this.isFlashing ) return;
            this.isFlashing = false;
            StopPanelOnCorrectState();
        }

        /// <summary>
        /// Brings the panel in line with isLitten: enabled when it was last on, disabled when it
        /// was last off.
        /// </summary>
        private void StopPanelOnCorrectState()
        {
            if ( ! this.isLitten )
            {
                this.koPanelLit.Disable();
                return;
            }

            this.koPanelLit.Enable();
        }
    }
}
