/*
 * Drives one bat in a carousel. Each frame it takes a shared rotation from GetYrot, offsets it by
 * the bat's Index, and turns the resulting angle into a yaw, a scale and, optionally, a vertical
 * drop of the bat's own transform. Each of the three helpers caches its last value and skips the
 * write when the new one is roughly equal.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Behaviours
{
    public class BatRotator : DalvitroBehaviour
    {
        Transform bat;
        Vector3 initialScale;
        float lastRotate;
        float lastScale;
        float lastYPos;
        bool translationEnabled;

        public bool Enabled { get; set; }

        public Func<float> GetYrot { private get; set; }

        public int Index { private get; set; }

        public void Disable()
        {
            Enabled = false;
        }

        public void Enable()
        {
            Enabled = true;
        }

        public void EnableTranslation()
        {
            translationEnabled = true;
        }

        protected override void OnStart()
        {
            bat = gameObject.transform;
            initialScale = bat.localScale;

            // With angle 0 both helpers yield 1, which differs from the zero cached values, so the
            // bat starts at full size and full turn.
            Scale(0f);
            Rotate(0f);
        }

        protected override void OnUpdate()
        {
            if (!Enabled) return;

            // Each bat sits 40 degrees further along, e.g. GetYrot 100 and Index 2 give 20.
            // GetYrot must be assigned before Enabled is set, since it is called without a check.
            var slot = GetYrot() - Index * 40;

            if (slot > 360f) slot -= 360f;
            else if (slot < 0f) slot = 360f + slot;

            Scale(slot);
            Rotate(slot);

            if (translationEnabled) Translate();
        }

        void Rotate(float y)
        {
            var rot = 0f;

            // The turn factor is 1 (yaw 270) near 0 degrees and eases to 0 (yaw 180) across 10-50
            // and 310-350, e.g. y 30 gives 0.5 and a yaw of 225.
            if (y < 10f || y > 350f) rot = 1f;
            else if (y.Between(10f, 50f)) rot = (50f - y) / 40f;
            else if (y.Between(310f, 350f)) rot = (y - 310f) / 40f;

            if (rot.RoughlyEquals(lastRotate)) return;

            bat.localRotation = new Vector3(0f, 180f + 90f * rot, 180f).ToQuaternion();

            lastRotate = rot;
        }

        void Scale(float y)
        {
            var scale = 0f;

            if (y < 10f || y > 350f) scale = 1f;
            else if (y < 100f) scale = 1f - (1f - 0.6f) * ((y - 10f) / 90f);
            else if (y < 290f) scale = 0.6f;
            else scale = 1f - (1f - 0.6f) * ((350f - y) / 60f);

            if (scale.RoughlyEquals(lastScale)) return;

            bat.localScale = initialScale * scale;

            lastScale = scale;
        }

        void Translate()
        {
            // Runs after Scale in OnUpdate, so it reads the new scale. The drop is half the lost
            // height relative to the initial height, e.g. initial 1 and scale 0.6 give 0.2, so
            // local Y becomes -0.2.
            var yPos = initialScale.y - bat.localScale.y;
            yPos = yPos / 2 * (1 / initialScale.y);

            if (yPos.RoughlyEquals(lastYPos)) return;

            bat.localPosition = bat.localPosition.SetY(-yPos);

            lastYPos = yPos;
        }
    }
}
