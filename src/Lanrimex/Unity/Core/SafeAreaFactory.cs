/*
 * Default padding source: it has no device-specific area, and it gives proportional padding only
 * to wide landscape screens.
 */
using UnityEngine;
using JetBrains.Annotations;

namespace Lanrimex.Unity.Core
{
    [PublicAPI]
    public class SafeAreaFactory : ISafeAreaFactory
    {
        public virtual SafeArea GetDefaultForDevice()
        {
            return null;
        }

        public virtual SafeArea GetPaddingForAspectRatio(float screenWidth, float screenHeight)
        {
            float aspectRatio = screenHeight/screenWidth;
            
            // Padding is returned only when height/width is below 0.56. For 2400x1080 the ratio is
            // 0.45, which gives top 11, bottom 14 and 16 on each side. 1920x1080 gives 0.5625, so
            // the result is null.
            bool isTooTall = aspectRatio > 1f;
            bool isTooWide = aspectRatio < 0.56f;
            if (isTooTall || !isTooWide)
            {
                return null;
            }

            int top = Mathf.FloorToInt(screenHeight*0.0102f);
            int bottom = Mathf.FloorToInt(screenHeight*0.0138f);
            int hor = Mathf.FloorToInt(screenWidth*0.00696f);
            return new SafeArea(new YRect(hor, top, hor, bottom));
        }
    }
}
