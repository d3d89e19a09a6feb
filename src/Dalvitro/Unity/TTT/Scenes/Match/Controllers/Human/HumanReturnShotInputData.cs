/*
 * Captures the bat's current and older positions and the finger's current and older screen
 * positions, mapping screen x/y to world x/z. From these it derives an unscaled finger
 * displacement and a flag saying whether the bat has barely moved.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanReturnShotInputData
    {
        public bool BatHasntMovedMuch { get; private set; }
        public Vector3 BatPosition { get; private set; }
        public Vector3 Displacement { get; private set; }
        public Vector3 OldBatPosition { get; private set; }
        public Vector3 FingerPosition { get; private set; }
        public Vector3 OldFingerPosition { get; private set; }

        private static Vector3 ConvertScreenAxesToWorldAxes(Vector3 screenPos)
        {
            return new Vector3(screenPos.x, 0, screenPos.y);
        }

        /// <summary>
        /// Absolute differences make argument order irrelevant. The result is false when either the
        /// x or the z change is zero to five decimals, even if the other axis moved.
        /// </summary>
        private static bool HasBatMovedMuch(Vector3 oldPos, Vector3 newPos)
        {
            const int decimals = 5;
            var xd = (oldPos.x - newPos.x).Abs();
            var zd = (oldPos.z - newPos.z).Abs();
            if (xd.RoughlyEquals(0, decimals) || zd.RoughlyEquals(0, decimals))
                return false;
            return true;
        }

        public HumanReturnShotInputData(Vector3 batPosition, Vector3 oldBatPosition, Vector3 fingerScreenPosition, Vector3 oldFingerScreenPosition)
        {
            BatPosition = batPosition;
            OldBatPosition = oldBatPosition;
            fingerScreenPosition = ConvertScreenAxesToWorldAxes(fingerScreenPosition);
            oldFingerScreenPosition = ConvertScreenAxesToWorldAxes(oldFingerScreenPosition);
            BatHasntMovedMuch = !HasBatMovedMuch(batPosition, oldBatPosition);
            // Unlike the spinner input, this displacement stays in screen pixels and is not
            // divided by the screen height.
            Displacement = fingerScreenPosition - oldFingerScreenPosition;
            Displacement = UnityEditorDisplacementAttenuator.Attenuate(Displacement);
            FingerPosition = fingerScreenPosition;
            OldFingerPosition = oldFingerScreenPosition;
        }
    }
}
