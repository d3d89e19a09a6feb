/*
 * Builds the per-frame ball spinner input from the current and an older finger screen position.
 * Screen x/y become world x/z, and their difference is divided by the screen height and attenuated
 * in the editor. Back spin is read from a fresh input's secondary detected or sustained state.
 */
using Dalvitro.Unity.Behaviours.Inputs;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanBallSpinnerInputData
    {
        public bool BackSpinEnabled { get; set; }
        public Vector3 Displacement { get; private set; }
        public Vector3 FingerPosition { get; private set; }
        public Vector3 OldFingerPosition { get; private set; }

        private static Vector3 ConvertScreenAxesToWorldAxes(Vector3 screenPos)
        {
            return new Vector3(screenPos.x, 0, screenPos.y);
        }
        
        public HumanBallSpinnerInputData(Vector3 fingerScreenPosition, Vector3 oldFingerScreenPosition)
        {
            fingerScreenPosition = ConvertScreenAxesToWorldAxes(fingerScreenPosition);
            oldFingerScreenPosition = ConvertScreenAxesToWorldAxes(oldFingerScreenPosition);
            var d = new Vector3(fingerScreenPosition.x - oldFingerScreenPosition.x, 0,
                fingerScreenPosition.z - oldFingerScreenPosition.z);
            // Example: a finger moving from (100,200) to (130,260) on a 1000-pixel-high screen
            // gives (0.03, 0, 0.06) before attenuation.
            Displacement = d / Screen.height;
            Displacement = UnityEditorDisplacementAttenuator.Attenuate(Displacement);
            FingerPosition = fingerScreenPosition;
            OldFingerPosition = oldFingerScreenPosition;
            var input = InputFactory.Create();
            BackSpinEnabled = input.SecondaryDetected || input.SecondarySustained;
        }
    }
}
