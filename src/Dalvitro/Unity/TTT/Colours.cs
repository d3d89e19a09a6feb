/*
 * Shared colours, each built once from 0–255 channel values: three stroke colours for black, grey
 * and red panels, whose alpha rises 128, 168, 255, and two notification text colours.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT
{
    public class Colours
    {
        public static readonly Color StrokeForBlackPanel = ColorExtensions.FromRGBA(0, 0, 0, 128);
        public static readonly Color StrokeForGreyPanel = ColorExtensions.FromRGBA(0, 0, 0, 168);
        public static readonly Color StrokeForRedPanel = ColorExtensions.FromRGBA(40, 8, 9, 255);
        public static readonly Color NegativeNotificationText = ColorExtensions.FromRGBA(255, 60, 60, 255);
        public static readonly Color NotificationText = ColorExtensions.FromRGBA(86, 200, 255, 255);
    }
}
