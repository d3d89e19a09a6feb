/*
 * Builds an options sheet of four stacked panels (grip, touch, offset and opacity), each holding a
 * toggle or slider seeded from a BatControls.Settings object. Each control's Changed event writes
 * its new value straight back into that same settings object, so edits take effect as they are
 * made, with no separate apply step in this class. Information actions are passed only when
 * showInformation is set; otherwise each panel gets null. Dispose destroys the controls, then
 * their panels, then the root.
 */
using System;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ControlsSheet : OptionsSheet
    {
        private readonly BoxPanel m_GripPanel;
        private readonly OptionToggle m_GripToggle;
        private readonly BoxPanel m_OffsetPanel;
        private readonly OptionSlider m_OffsetSlider;
        private readonly BoxPanel m_OpacityPanel;
        private readonly OptionSlider m_OpacitySlider;
        private readonly BoxPanel m_TouchPanel;
        private readonly OptionToggle m_TouchToggle;

        public ControlsSheet(Element parent, MaterialInstance material, Coordinate localPosition, BatControls.Settings settings, bool showInformation)
        {
            int panelSpacing;
            Action gripInformation, touchInformation, offsetInformation, opacityInformation;
            ControlTheme theme;

            // Root must exist before the panels, which are all parented to it.
            Root = CreateSheet(parent, "ControlsSheet", localPosition);
            // Panels sit at multiples of this spacing. With 90 they are at 0, 90, 180 and 270,
            // alternating dark and light.
            panelSpacing = ScreenLayout.Choose<int>(90, 98);

            gripInformation = null;
            touchInformation = null;
            offsetInformation = null;
            opacityInformation = null;

            if (showInformation)
            {
                gripInformation = ShowGripInformation;
                touchInformation = ShowTouchInformation;
                offsetInformation = ShowOffsetInformation;
                opacityInformation = ShowOpacityInformation;
            }

            m_GripPanel = CreateDarkPanel(Root, material, "GripPanel", 0.0f, OptionIcons.Grip, "GRIP", gripInformation);
            m_TouchPanel = CreateLightPanel(Root, material, "TouchPanel", panelSpacing, OptionIcons.Touch, "TOUCH", touchInformation);
            m_OffsetPanel = CreateDarkPanel(Root, material, "OffsetPanel", panelSpacing * 2, OptionIcons.Offset, "OFFSET", offsetInformation);
            m_OpacityPanel = CreateLightPanel(Root, material, "OpacityPanel", panelSpacing * 3, OptionIcons.Opacity, "OPACITY", opacityInformation);

            // One theme instance is shared by all four controls.
            theme = CreateTheme();

            m_GripToggle = CreateToggle(m_GripPanel, material, "western", "penhold", settings.WesternGrip, theme);
            m_TouchToggle = CreateToggle(m_TouchPanel, material, "absolute", "relative", settings.AbsoluteTouch, theme);
            // Offset runs from -10 to 10 and opacity from 0 to 10, and the current settings values
            // are passed as the starting positions.
            m_OffsetSlider = CreateSlider(m_OffsetPanel, material, -10, 10, settings.Offset, theme);
            m_OpacitySlider = CreateSlider(m_OpacityPanel, material, 0, 10, settings.Opacity, theme);

            // The lambdas capture settings, so the caller's object is changed in place each time a
            // control fires.
            m_GripToggle.Changed += value => settings.WesternGrip = value;
            m_TouchToggle.Changed += value => settings.AbsoluteTouch = value;
            m_OffsetSlider.Changed += value => settings.Offset = value;
            m_OpacitySlider.Changed += value => settings.Opacity = value;
        }

        /// <summary>
        /// Each information method opens a box under the shared name InfoBox with a fixed title and
        /// message. The messages carry their own line breaks.
        /// </summary>
        private static void ShowGripInformation()
        {
            const string kName = "InfoBox";
            const string kTitle = "Grip - Western or Penhold";
            const string kMessage = "Western grip is the tennis (or handshake) style\r\ngrip where the handle points downwards with the \r\nindex finger running along the base of the rubber. \r\n\r\nPenhold (or pen grip) is where the handle points \r\nupwards with the thumb and index finger \r\nforming a claw shape around the handle.";

            InfoBox.Show(kName, kTitle, kMessage, 15, null, null, true, 19, 15.0f);
        }

        private static void ShowOffsetInformation()
        {
            const string kName = "InfoBox";
            const string kTitle = "Bat Offset";
            const string kMessage = "Offset helps you to see your bat better in\r\nabsolute touch mode. \r\n\r\nIn absolute touch mode the bat sits directly\r\nunder your finger and can seem hidden.\r\nAdjusting the offset positions the bat slightly\r\naway from your finger helping you to see \r\nit more clearly.";

            InfoBox.Show(kName, kTitle, kMessage, 16, null, null, true, 18, 15.0f);
        }

        private static void ShowOpacityInformation()
        {
            const string kName = "InfoBox";
            const string kTitle = "Bat Opacity";
            const string kMessage = "Opacity controls how opaque your bat is.\r\n\r\nYou may find it easier to hit the ball when your\r\nbat doesn't block your view of it - if so, lower \r\nthe opacity to make your bat more transparent.";

            InfoBox.Show(kName, kTitle, kMessage, 13, null, null, true, 18, 15.0f);
        }

        private static void ShowTouchInformation()
        {
            const string kName = "InfoBox";
            const string kTitle = "Touch - Absolute or Relative";
            const string kMessage = "Absolute style is where the bat follows the exact\r\nposition of your finger on the screen. Lifting \r\nyour finger off the screen will hide the bat.\r\n\r\nRelative style is where the bat is controlled by \r\ntouching anywhere on the screen. The bat is \r\nalways visible and moves relative to your finger. \r\nTry it, you'll see!";

            InfoBox.Show(kName, kTitle, kMessage, 16, null, null, true, 20, 15.0f);
        }

        public override void Dispose()
        {
            UnityEngineExtension.Destroy(m_GripToggle);
            UnityEngineExtension.Destroy(m_OffsetSlider);
            UnityEngineExtension.Destroy(m_OpacitySlider);
            UnityEngineExtension.Destroy(m_TouchToggle);
            UnityEngineExtension.Destroy(m_GripPanel);
            UnityEngineExtension.Destroy(m_OffsetPanel);
            UnityEngineExtension.Destroy(m_OpacityPanel);
            UnityEngineExtension.Destroy(m_TouchPanel);
            UnityEngineExtension.Destroy(Root);
        }

        /// <summary>
        /// The hint is fixed text and does not depend on the settings.
        /// </summary>
        public override void GetHint(Action<string> callback)
        {
            callback.Invoke("Get detailed bat control information in Options.");
        }
    }
}
