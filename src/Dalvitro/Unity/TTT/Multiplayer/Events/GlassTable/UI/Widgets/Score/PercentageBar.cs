/*
 * Draws a green and red bar showing Player 1's share of the combined score. The green and red
 * segments are scaled on x to that fraction and its complement over 0.2 seconds. The end caps on
 * each side switch between green and red pieces to match. The constructor gives the material to
 * every direct child with a mesh renderer, finds the pieces by name, and starts the bar at an even
 * split.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets.Score
{
    public class PercentageBar
    {
        const float tweenTime = 0.2f;
        const iTween.EaseType tweenType = iTween.EaseType.linear;

        readonly IInstance percentageGreen;
        readonly PercentageEnds percentageLeftEnds;
        readonly IInstance percentageRed;
        readonly PercentageEnds percentageRightEnds;

        /// <summary>
        /// Holds the green and red caps for one side of the bar. Activating one colour enables it
        /// and disables the other, both after the same delay.
        /// </summary>
        private class PercentageEnds
        {
            readonly IInstance greenEnd;
            readonly IInstance redEnd;

            public PercentageEnds(IInstance percentageBar, string green, string red)
            {
                greenEnd = percentageBar.FindChild(green);
                redEnd = percentageBar.FindChild(red);
            }

            public void ActivateGreen(float delay = 0)
            {
                greenEnd.Enable(delay);
                redEnd.Disable(delay);
            }

            public void ActivateRed(float delay = 0)
            {
                redEnd.Enable(delay);
                greenEnd.Disable(delay);
            }
        }

        static void AssignMaterialToChildren(IInstance parent, IMaterialis materialis)
        {
            for (var i = 0; i < parent.GameObject.transform.childCount; i++)
            {
                var child = parent.GameObject.transform.GetChild(i);
                if (child.GetComponent<UnityEngine.MeshRenderer>())
                    child.GetComponent<UnityEngine.MeshRenderer>().material = materialis.Material;
            }
        }

        public PercentageBar(IInstance percentageBar, IMaterialis percentageMaterialis)
        {
            AssignMaterialToChildren(percentageBar, percentageMaterialis);
            percentageGreen = percentageBar.FindChild("percentageGreen");
            percentageRed = percentageBar.FindChild("percentageRed");
            percentageLeftEnds = new PercentageEnds(percentageBar, "percentageEndLeftGreen", "percentageEndLeftRed");
            percentageRightEnds = new PercentageEnds(percentageBar, "percentageEndsRightGreen", "percentageEndsRightRed");
            SetBar();
        }

        public void SetBar(uint p1Score = 0, uint p2Score = 0)
        {
            // For example, p1Score 30 and p2Score 10 give fGreen 0.75 and fRed 0.25.
            var fGreen = P1NormalisedValue(p1Score, p2Score);
            var fRed = 1 - fGreen;

            percentageGreen.ScaleTo(scale: new UnityEngine.Vector3(fGreen, 1, 1), time: tweenTime, easeType: tweenType);
            percentageRed.ScaleTo(scale: new UnityEngine.Vector3(fRed, 1, 1), time: tweenTime, easeType: tweenType);

            // While green is below full, the left cap turns green at once. At full green, reached
            // when Player 2 has 0 and Player 1 has points, both caps turn green after the scale
            // tween's duration.
            if (fGreen < 1)
            {
                percentageLeftEnds.ActivateGreen();
            }
            else if (fGreen >= 1)
            {
                percentageRightEnds.ActivateGreen(tweenTime);
                percentageLeftEnds.ActivateGreen(tweenTime);
            }

            // Red is full only when Player 1 has 0 and Player 2 has points; then both caps turn
            // red after the tween's duration. For a 0:0 start, fGreen is 0.5, so the left cap is
            // green and the right cap red.
            if (fGreen < 1 && fRed < 1)
            {
                percentageRightEnds.ActivateRed();
            }
            else if (fGreen < 1 && fRed >= 1)
            {
                percentageRightEnds.ActivateRed(tweenTime);
                percentageLeftEnds.ActivateRed(tweenTime);
            }
        }

        float P1NormalisedValue(uint p1Score, uint p2Score)
        {
            var total = p1Score + p2Score;
            // A zero total returns 0.5, so an empty score shows an even split rather than dividing
            // by zero.
            if (total == 0)
            {
                return 0.5f;
            }
            return (float)p1Score/total;
        }
    }
}
