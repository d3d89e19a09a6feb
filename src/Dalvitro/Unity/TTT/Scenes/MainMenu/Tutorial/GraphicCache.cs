/*
 * Builds and owns three translated labels: a "Demo" title and the "Try" and "Demo" buttons. All
 * three start disabled, so nothing shows until other code enables and places them. OrphanGraphics
 * detaches the two buttons from their parents, RemoveAnyClickHandlers makes them unclickable, and
 * Dispose frees all three labels.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public class GraphicCache : IDisposable
    {
        public GraphicCache()
        {
            // The title uses zindex 1 and position (0, 20), while both buttons use zindex 3 at (0,
            // 0) and are positioned later by their users.
            Demo = Label.Create(
                "Demo",
                TempTranslationsProvider.Get("CommonTranslations.Demo"),
                Styles.TitleSilver,
                fontSize: (float)(SX)72f,
                strokeSize: (float)(SX)4.32f,
                position: new SPoint(0, 20),
                zindex: 1f + Label.AddZIndexDebugValue(0.1f),
                textAnchor: TextAnchor2.RenderedTopLeft,
                padding: 16
                );

            // The two buttons differ in width (255 vs 240) and anchoring (centred vs left). With
            // TextOverflowX.Scaled, the width limit governs how longer translations fit.
            Try = Label.Create(
                "Try Button",
                TempTranslationsProvider.Get("CommonTranslations.Try"),
                Styles.TitleBlue,
                fontSize: (float)(SX)72f,
                strokeSize: (float)(SX)4.32f,
                position: new SPoint(0, 0),
                zindex: 3f + Label.AddZIndexDebugValue(0.1f),
                width: (float)(SX)255f,
                textAnchor: TextAnchor2.BaselineCenter,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.Scaled,
                padding: 16
                );

            DemoButton = Label.Create(
                "Demo Button",
                TempTranslationsProvider.Get("CommonTranslations.Demo"),
                Styles.TitleBlue,
                fontSize: (float)(SX)72f,
                strokeSize: (float)(SX)4.32f,
                position: new SPoint(0, 0),
                zindex: 3f + Label.AddZIndexDebugValue(0.1f),
                width: (float)(SX)240f,
                textAnchor: TextAnchor2.BaselineLeft,
                alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.Scaled,
                padding: 16
                );

            // Disabled right after creation so the labels stay hidden until a lesson or view
            // enables them.
            Demo.Disable();
            Try.Disable();
            DemoButton.Disable();
        }

        public Label Demo { get; private set; }
        public Label DemoButton { get; private set; }
        public Label Try { get; private set; }

        public void Dispose()
        {
            Demo.DisposeIfNotNull();
            Try.DisposeIfNotNull();
            DemoButton.DisposeIfNotNull();
        }

        /// <summary>
        /// Only the two buttons are detached; the Demo title keeps its parent. Exists() guards each
        /// detach.
        /// </summary>
        public void OrphanGraphics()
        {
            if (Try.Exists())
            {
                Try.Parent = null;
            }

            if (DemoButton.Exists())
            {
                DemoButton.Parent = null;
            }
        }

        /// <summary>
        /// Makes both buttons stop being clickable; the Demo title label is not touched.
        /// </summary>
        public void RemoveAnyClickHandlers()
        {
            Try.StopBeingClickable();
            DemoButton.StopBeingClickable();
        }
    }
}
