/*
 * Shows a modal how-to-play screen. Initialization loads its textures and builds a panel under an
 * animated header, holding a logo, a mascot graphic, medal thresholds and text, then parks the
 * panel one screen height above view. OnShow fades in an overlay and slides the panel down, and
 * only when the slide ends does it show the close button, unblock input and run the completion.
 * The back key and the close button both lead to OnBack. OnBack runs the stored callback, then
 * Close slides the panel off the bottom of the screen and disposes the view. OnHide releases the
 * loaded assets and disposes the header and overlay.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class HowToPlayView : BaseView<StaticViewModel>, IHowToPlayView, IScreenView, IDisposable, IBackHandler
    {
        /// <summary>
        /// Supplies the titles, the medal requirements, the two inner messages and the name of the
        /// logo texture.
        /// </summary>
        private readonly HowToPlayViewModel m;
        /// <summary>
        /// Invoked on every back action, before the close animation starts.
        /// </summary>
        private readonly Action a;
        /// <summary>
        /// Supplies the speech-bubble text.
        /// </summary>
        private readonly StaticResourceProvider p;
        private CloseButton closeButton;
        private Asset logo;
        /// <summary>
        /// Set in OnShow. Close tolerates it being null, which is the case when OnShow has not run.
        /// </summary>
        private ScreenFader.Overlay overlay;
        private AnimatedAsset header;
        private PanelAsset panel;
        private Asset gallery;
        private Asset medals;
        private Asset wiffwaff;

        public HowToPlayView(HowToPlayViewModel m, Action a, StaticResourceProvider p) : base(new StaticViewModel())
        {
            this.m = m;
            this.a = a;
            this.p = p;
            // Back is registered for the whole life of the view; Close unregisters it, so a second
            // back press during the exit slide does nothing.
            this.RegisterBack(OnBack);
        }

        private static CloseButton CreateCloseButton(AssetDimension panel, Action onClick)
        {
            return CloseButton.CreateInPanel(onClick, y: (ScreenY)40f, parent: panel, depth: 3f);
        }

        private static PanelAsset CreatePanel(AssetDimension panel)
        {
            return PanelAsset.CreatePlain(position: new ScaledPoint(88f, 0f), columns: 22, rows: 15, parent: panel, name: "Panel", depth: 1f);
        }

        /// <summary>
        /// Reads innermessage[0] and innermessage[1], so the array needs at least two entries or
        /// this throws. Each message's Height is used as the y position of its text.
        /// </summary>
        private static void SetText(AssetDimension panel, string title, string eventTitle, string speachbubble, InnerMessage[] innermessage)
        {
            // Every text here sits at depth 5 plus DepthOffset(0.1). The panel is at depth 1 and
            // the graphics at depth 2.
            TextLabel.Create(name: "Title", text: title, style: TextStyles.Headline, fontSize: (ScaledWidth)102f, parent: panel, position: new ScaledPoint(15f, -17f),
                depth: 5f + TextLabel.DepthOffset(0.1f), width: (ScaledWidth)775f, alignment: TextLayout.TopLeft, letterSpacing: 10.045455f, shadowDistance: (ScaledWidth)4.08f);
            TextLabel.Create(name: "Event Title", text: eventTitle, font: AssetResources.Fonts.Bold, fontSize: (ScaledWidth)46f, parent: panel, position: new ScaledPoint(328f, 107f),
                depth: 5f + TextLabel.DepthOffset(0.1f), width: (ScaledWidth)430f, shadowDistance: (ScaledWidth)4.6f);
            TextLabel.Create(name: "Text_1", text: innermessage[0].Text, font: AssetResources.Fonts.Regular, fontSize: (ScaledWidth)24f, parent: panel, position: new ScaledPoint(330f, innermessage[0].Height),
                depth: 5f + TextLabel.DepthOffset(0.1f), color: Color.white, width: (ScaledWidth)430f, alignment: TextLayout.TopLeftWrapped, effect: TextEffect.None, lineSpacing: 0.85f);
            TextLabel.Create(name: "Wiff Waff says", text: speachbubble, font: AssetResources.Fonts.Bold, fontSize: (ScaledWidth)32f, parent: panel, position: new ScaledPoint(328f, 330f),
                depth: 5f + TextLabel.DepthOffset(0.1f), width: (ScaledWidth)280f, shadowDistance: (ScaledWidth)3.2f);
            TextLabel.Create(name: "Text_2", text: innermessage[1].Text, font: AssetResources.Fonts.Regular, fontSize: (ScaledWidth)24f, parent: panel, position: new ScaledPoint(327f, innermessage[1].Height),
                depth: 5f + TextLabel.DepthOffset(0.1f), color: Color.white, width: (ScaledWidth)290f, alignment: TextLayout.TopLeftWrapped, effect: TextEffect.None, lineSpacing: 0.85f);
        }

        private void SetStandardData()
        {
            // StandardInfo turns the three requirements into the x positions and label texts of
            // the medals. Only the y values are fixed here.
            var data = new StandardInfo(m.BronzeRequirement, m.SilverRequirement, m.GoldRequirement);
            // The medal icons go at y 206 and their texts at y 228. This needs medals to be loaded
            // already, which OnInitialization does before calling this.
            int inner_height = 206;
            GraphicAsset.Create(medals.Material, MedalFrames.Bronze, name: "BronzeMedal", position: new ScaledPoint(data.BronzeMedalX, inner_height), depth: 5f, parent: panel);
            GraphicAsset.Create(medals.Material, MedalFrames.Silver, name: "SilverMedal", position: new ScaledPoint(data.SilverMedalX, inner_height), depth: 5f, parent: panel);
            GraphicAsset.Create(medals.Material, MedalFrames.Gold, name: "GoldMedal", position: new ScaledPoint(data.GoldMedalX, inner_height), depth: 5f, parent: panel);

            inner_height = 228;
            TextLabel.Create(name: "BronzeText", text: data.BronzeText, font: AssetResources.Fonts.Regular, fontSize: (ScaledWidth)28f, parent: panel, position: new ScaledPoint(data.BronzeTextX, inner_height),
                depth: 5f + TextLabel.DepthOffset(0.1f), color: Color.white, width: (ScaledWidth)87.9f, alignment: TextLayout.TopLeft);
            TextLabel.Create(name: "SilverText", text: data.SilverText, font: AssetResources.Fonts.Regular, fontSize: (ScaledWidth)28f, parent: panel, position: new ScaledPoint(data.SilverTextX, inner_height),
                depth: 5f + TextLabel.DepthOffset(0.1f), color: Color.white, width: (ScaledWidth)87.9f, alignment: TextLayout.TopLeft);
            TextLabel.Create(name: "GoldText", text: data.GoldText, font: AssetResources.Fonts.Regular, fontSize: (ScaledWidth)28f, parent: panel, position: new ScaledPoint(data.GoldTextX, inner_height),
                depth: 5f + TextLabel.DepthOffset(0.1f), color: Color.white, width: (ScaledWidth)87.9f, alignment: TextLayout.TopLeft);
        }

        /// <summary>
        /// The parameter a shadows the field a. Inside this method a is the completion passed in,
        /// such as base.Dispose from OnBack.
        /// </summary>
        public void Close(Action a = null)
        {
            // Input stays blocked for the 0.4 s slide and is unblocked only in the tween's
            // completion.
            BlockInput();
            this.UnregisterBack();

            // Moves the panel to y = screen height, off the bottom edge, easing in over 0.4 s. The
            // close button and the overlay fade out over the same 0.4 s.
            panel.iTweenMoveTo(time: 0.4f, y: (float)ScreenSize.Height, easetype: global::iTween.EaseType.easeInQuad, onComplete: () =>
            {
                UnblockInput();
                a.SafeInvoke();
            });

            closeButton.Hide(0f, 0.4f);
            TopBarMessenger.Instance.Back().Show(0f);

            if (overlay == null)
                return;

            overlay.FadeOut(0f, 0.4f);
        }

        protected override void OnShow(Action a)
        {
            BlockInput();

            // Fades the overlay in over 0.4 s toward 0.8 at RenderDepth. The overlay is kept so
            // that Close can fade it out and OnHide can dispose it.
            overlay = ScreenFader.FadeIn(0f, 0.4f, 0.8f, RenderDepth);

            // After a 0.1 s delay, the panel slides over 0.5 s to local y 80. The callback a is
            // invoked directly, not through SafeInvoke, so callers must pass a non-null action.
            panel.iTweenMoveTo(delay: 0.1f, easetype: global::iTween.EaseType.easeOutQuad, isLocal: true, time: 0.5f, y: (ScaledHeight)80f, onComplete:
                () =>
                {
                    closeButton.Show(0f, 0.4f, true, null);
                    UnblockInput();
                    a.Invoke();
                });

            TopBarMessenger.Instance.Profile().Show(0f);
        }

        protected override void OnHide()
        {
            medals.SafeRelease();
            logo.SafeRelease();
            gallery.SafeRelease();
            wiffwaff.SafeRelease();
            header.SafeDispose();
            overlay.SafeDispose();
        }

        protected override void OnInitialization()
        {
            // The header sits one depth unit above RenderDepth, where the overlay is drawn.
            header = new AnimatedAsset(name: "HowToPlayView", position: new ScreenPoint(0f, 0f), depth: RenderDepth + 1f);
            
            this.gallery = new AssetRequest(AssetResources.Materials.Unlit, AssetResources.Textures.Common.Gallery).Load();
            this.medals = new AssetRequest(AssetResources.Materials.Unlit, AssetResources.Textures.Common.Medals).Load();
            this.wiffwaff = new AssetRequest(AssetResources.Materials.Unlit, CharacterResources.Current.WiffWaff.Texture).Load();

            this.panel = CreatePanel(header);

            // The logo texture is loaded by the name from the view model.
            this.logo = new AssetRequest(AssetResources.Materials.Unlit, Loader.LoadTexture(m.GraphicName)).Load();
            GraphicFactory.Add(this.panel, this.logo.Material, position: new ScaledPoint(8f, 12f), depth: 2f, name: "Event Graphic");
            var wiffWaffGraphic = GraphicFactory.Add(this.panel, this.wiffwaff.Material, position: new ScaledPoint(622f, 266f), depth: 2f, name: "Wiff Waff Graphic");
            wiffWaffGraphic.Scale = 0.9f;

            // This must run after medals is loaded and panel is created, since it reads both.
            SetStandardData();
            SetText(panel: this.panel, title: m.Title, eventTitle: m.EventTitle, speachbubble: p.WiffWaffSays.Text, innermessage: m.Messages);

            // The close button and the back key share OnBack, so both take the same exit path.
            this.closeButton = CreateCloseButton(header, OnBack);

            // Parks the panel one screen height above view after all its children are added.
            // OnShow slides it in from there.
            this.panel.Y = (float)-ScreenSize.Height;
        }

        private void OnBack()
        {
            // The stored callback runs first, then Close animates out and calls base.Dispose when
            // the slide finishes.
            a.Invoke();
            Close(base.Dispose);
        }
    }
}
