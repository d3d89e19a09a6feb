/*
 * Shows a credits panel that slides in over a dimmed background. The constructor only stores the
 * four actions. Awake builds the view, its material and every widget, and parks the view away from
 * depth 0. Start fades in the dimmer and tweens the view to depth 0; Stop fades the dimmer out and
 * tweens the view to the offscreen depth. Dispose destroys what Awake and Start created. Awake
 * must run before Start and Start before Stop, since each uses objects made earlier.
 */
using System;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CreditsView : IDisposable
    {
        private readonly Action m_QuitAction;
        private readonly Action m_FirstLinkAction;
        private readonly Action m_SecondLinkAction;
        private readonly Action m_ThirdLinkAction;
        private Panel m_MainView;
        private BoxPanel m_CreditsPanel;
        private MaterialInstance m_Material;
        private BackgroundDimmer.Handle m_Dimmer;

        public CreditsView(Action quit, Action firstLink, Action secondLink, Action thirdLink)
        {
            m_QuitAction = quit;
            m_FirstLinkAction = firstLink;
            m_SecondLinkAction = secondLink;
            m_ThirdLinkAction = thirdLink;
        }

        /// <summary>
        /// The links share a vertical position and differ only in horizontal position and sprite.
        /// Awake places them at 430, 560 and 690, which is 130 apart. They fire on touch end.
        /// </summary>
        private static void CreateLink(Element parent, MaterialInstance material, float horizontalPosition, SpriteFrame linkSprite, Action action)
        {
            const string kButton = "Button";

            //Link Button
            SpriteWidget linkButton = SpriteWidget.Create(material.Material, linkSprite, null, kButton, new Coordinate(horizontalPosition, (float)(Pixels)180.0f), null, 6.0f, parent, 1.0f, default(WidgetAnchor), 1.0f);
            WidgetActions.OnTouchEnded(linkButton, action);
        }

        private static BoxPanel CreatePanel(Element parent, Action quit)
        {
            const string kPanel = "Panel";
            const string kCloseButton = "CloseButton";

            BoxPanel panel = BoxPanel.Create((Coordinate)new PixelPoint(50.0f, 76.0f), 24, 15, parent, kPanel, 1.0f);

            SpriteWidget closeButton = SpriteWidget.Create(panel.Material, (Size)new PixelSize(68.0f, 68.0f), ButtonFrames.Close, kCloseButton, (Coordinate)new PixelPoint(816.0f, -26.0f), (Coordinate)new PixelPoint(0.0f, 60.0f), null, false, 2.0f, panel, 1.0f, default(WidgetAnchor), 1.0f);
            // The close button fires on touch begin, unlike the links, which wait for touch end.
            WidgetActions.OnTouchBegan(closeButton, quit);

            return panel;
        }

        private static void CreatePicture(Element parent, MaterialInstance material)
        {
            const string kPicture = "Picture";

            SpriteWidget.Create(material.Material, CreditsSprites.Picture, null, kPicture, (Coordinate)new PixelPoint(8.0f, 12.0f), null, 5.0f, parent, 1.0f, default(WidgetAnchor), 1.0f);
        }

        private static void CreateStrapLine(Element parent)
        {
            const string kStrap = "Strap";
            const string kText = "drop by, say hi!";

            //Strap
            TextLabel.Create(kStrap, kText, ResourceManager.Text.StrapStyle, null, parent, (Coordinate)new PixelPoint(610.0f, 75.0f), 6.0f, null, UnityEngine.TextAnchor.UpperCenter, UnityEngine.TextAlignment.Center, 10.0f, 1.0f, null, default(CCText.BoundingMode));
        }

        private static void CreateTitle(Element parent)
        {
            const string kTitle = "Title";
            const string kText = "credits";

            //Title
            TextMeshLabel.Create(kTitle, kText, ResourceManager.Text.Fonts.Title, (Coordinate)new PixelPoint(13.0f, -60.0f), parent, 6.0f, 1.0f, default(WidgetAnchor));
        }

        private static void CreateVersionNumber(Element parent)
        {
            const string kVersion = "Version";
            string text = "Version " + GlobalData.Version;

            //Version
            TextLabel.Create(kVersion, text, ResourceManager.Text.VersionStyle, null, parent, (Coordinate)new PixelPoint(610.0f, 340.0f), 6.0f, null, UnityEngine.TextAnchor.UpperCenter, UnityEngine.TextAlignment.Center, 10.0f, 1.0f, null, default(CCText.BoundingMode));
        }

        private static void CreateLanrimexCopyright(Element parent)
        {
            const string kLanrimex = "Lanrimex";
            const string kCopyright = "Lanrimex Limited {0}\nAll rights reserved";
            string copyright = string.Format(kCopyright, GlobalData.Copyright);

            //Lanrimex
            TextLabel.Create(kLanrimex, copyright, ResourceManager.Text.CopyrightStyle, null, parent, (Coordinate)new PixelPoint(610.0f, 390.0f), 6.0f, null, UnityEngine.TextAnchor.UpperCenter, UnityEngine.TextAlignment.Center, 10.0f, 1.0f, null, default(CCText.BoundingMode));
        }

        /// <summary>
        /// The view tween lasts 0.4 seconds and callback runs when it completes. m_Dimmer is stored
        /// here so Stop can fade it.
        /// </summary>
        public void Start(Action callback)
        {
            m_Dimmer = BackgroundDimmer.Show(0.0f, 0.4f, 0.8f, null, 0.0f, null, null);
            WidgetActions.MoveZ(m_MainView, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (float)(WorldDepth)0.0f, null, iTween.LoopType.none, callback, null);
        }

        /// <summary>
        /// Reverses Start over the same 0.4 seconds, fading the dimmer to 0 and moving the view to
        /// the offscreen depth. callback runs when the move ends.
        /// </summary>
        public void Stop(Action callback)
        {
            m_Dimmer.FadeTo(0.0f, 0.4f);
            WidgetActions.MoveZ(m_MainView, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, (float)ScreenDepth.Offscreen, null, iTween.LoopType.none, callback, null);
        }

        /// <summary>
        /// The dimmer destroyed here exists only after Start, and the material and panels only
        /// after Awake.
        /// </summary>
        public void Dispose()
        {
            UnityEngineExtension.Destroy(m_Dimmer);
            UnityEngineExtension.Destroy(m_Material);
            UnityEngineExtension.Destroy(m_CreditsPanel);
            UnityEngineExtension.Destroy(m_MainView);
        }

        /// <summary>
        /// Every widget is a descendant of m_CreditsPanel under m_MainView, and all sprites share
        /// m_Material, built from the credits interface texture.
        /// </summary>
        public void Awake(Action callback)
        {
            m_MainView = new Panel("OptionsControlsView", null, (Coordinate)new ScreenPoint(0.0f, 0.0f), null, null, 0.0f);

            m_Material = new MaterialBuilder(ResourceManager.Shaders.Sprite, ResourceManager.Textures.Interface.Credits, null).Build();

            m_CreditsPanel = CreatePanel(m_MainView, m_QuitAction);

            CreatePicture(m_CreditsPanel, m_Material);
            CreateTitle(m_CreditsPanel);
            CreateStrapLine(m_CreditsPanel);
            CreateLink(m_CreditsPanel, m_Material, (float)(HorizontalPixels)430.0f, CreditsSprites.FirstLink, m_FirstLinkAction);
            CreateLink(m_CreditsPanel, m_Material, (float)(HorizontalPixels)560.0f, CreditsSprites.SecondLink, m_SecondLinkAction);
            CreateLink(m_CreditsPanel, m_Material, (float)(HorizontalPixels)690.0f, CreditsSprites.ThirdLink, m_ThirdLinkAction);
            CreateVersionNumber(m_CreditsPanel);
            CreateLanrimexCopyright(m_CreditsPanel);

            // Places the view away from depth 0 before it is shown, so Start's tween has a
            // distance to travel. callback is invoked synchronously once building finishes.
            m_MainView.LocalZ = (float)(-ScreenDepth.Offscreen);

            callback.Invoke();
        }
    }
}
