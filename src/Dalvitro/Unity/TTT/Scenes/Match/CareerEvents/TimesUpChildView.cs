/*
 * Gives derived views two static helpers that build white, wrapped text on a parent instance at a
 * caller-chosen y, one for right-aligned captions and one for left-aligned values. Subclasses
 * supply their own resource loading and disposal.
 */
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.UI.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
    public abstract class TimesUpChildView : ITimesUpChildView
    {
        public abstract void Dispose();
        public abstract void LoadResources(IInstance parent, IMaterialis material);

        /// <summary>
        /// Passing the same y to this and to CreateTextValue puts a caption and its value on one
        /// row.
        /// </summary>
        protected static void CreateTextLabel(IInstance parent, string name, string text, float y)
        {
            // Labels are right aligned against x 550 and values left aligned from x 564, so each
            // pair meets on either side of a small gap.
            Label.Create(name, text, null, Assets.Fonts.CooperBlackBt, 26,
                parent, new SPoint(550f, y), 
                zindex: 5f + Label.AddZIndexDebugValue(0.1f), 
                color: Color.white,
                width: 290,
                textAnchor: TextAnchor2.TopRight,
                alignment: TextAlignment2.Right,
                overflowX: TextOverflowX.Wrapped);
        }

        protected static void CreateTextValue(IInstance parent, string name, string text, float y)
        {
            // Uses a different font, a larger size and a wider box than the caption, but the same
            // z index expression, so both sit on one layer.
            Label.Create(name, text, null, Assets.Fonts.BradleyHandBold, 28,
                parent, new SPoint(564f, y), 
                zindex: 5f + Label.AddZIndexDebugValue(0.1f), 
                color: Color.white,
                width: 350,
                textAnchor: TextAnchor2.TopLeft,
                alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.Wrapped);
        }
    }
}
