/*
 * Shows the detail screen shared by all timeline event kinds. Kind-specific content comes from the
 * view model's UI object. Initialization loads the sticker atlas, outline and header textures,
 * then builds the sticker, backdrop panel, type title and background on an animated header. It
 * then hands the header to model.UI.Create and parks the header above the screen. OnShow tracks
 * the event and slides the header down, and passes the completion to the close button. Close
 * slides the header off to the left. OnHide releases the textures and disposes the header and the
 * close button.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class TimelineEventView : BaseView<EventDetailsModel>, ITimelineEventView, IAutoHide, iBackListener, IScreenView, IDisposable
    {
        private AnimatedAsset header;
        private Asset logo;
        private Asset headerImage;
        private Asset outline;

        private readonly TimelineEventViewModel model;
        private readonly EventResourceProvider provider;
        private CloseButton closeButton;

        public TimelineEventView(EventDetailsModel m, TimelineEventViewModel e, EventResourceProvider p) : base(m)
        {
            this.model = e;
            this.provider = p;
            // Gives the details model a reference back to this view.
            m.View = this;
        }

        /// <summary>
        /// Only the twelve ids listed in the switch produce a sticker. For any other id the method
        /// returns before the child loop, so the prefab instance stays parented with its children
        /// untouched and no outline is drawn.
        /// </summary>
        private static void SetStickerInPanel(AssetDimension panel, int stickerId, Asset logo, Asset outline, EventResourceProvider provider)
        {
            var logoHolder = AssetResources.Prefabs.Timeline.Stickers.Sticker.Create(name: "Picture");
            logoHolder.Parent = panel;

            var outOfViewLayerStartPosition = new Vector3((ScaledWidth)112f, (ScaledHeight)230f, 5);
            var outOfViewLayerEndPosition = new Vector3((ScaledWidth)114f, (ScaledHeight)232f, 5);

            StickerType stickerType;
            // Ids 0, 4, 9, 13, 18 and 22 map to HuffnPuff; ids 2, 7, 11, 16, 20 and 25 map to
            // WiffnWaff.
            switch (stickerId)
            {
                case 0:
                    stickerType = StickerType.HuffnPuff;
                    break;
                case 2:
                    stickerType = StickerType.WiffnWaff;
                    break;
                case 4:
                    stickerType = StickerType.HuffnPuff;
                    break;
                case 7:
                    stickerType = StickerType.WiffnWaff;
                    break;
                case 9:
                    stickerType = StickerType.HuffnPuff;
                    break;
                case 11:
                    stickerType = StickerType.WiffnWaff;
                    break;
                case 13:
                    stickerType = StickerType.HuffnPuff;
                    break;
                case 16:
                    stickerType = StickerType.WiffnWaff;
                    break;
                case 18:
                    stickerType = StickerType.HuffnPuff;
                    break;
                case 20:
                    stickerType = StickerType.WiffnWaff;
                    break;
                case 22:
                    stickerType = StickerType.HuffnPuff;
                    break;
                case 25:
                    stickerType = StickerType.WiffnWaff;
                    break;
                default:
                    return;
            }

            var headerGraphic = logo.Material;
            // This value is applied as the sticker's local scale: x is 0, and y and z are 280 for
            // WiffnWaff or 300 for HuffnPuff.
            var targetLogoPosition = stickerType == StickerType.WiffnWaff
                ? new Vector3(0, (ScaledWidth)280f, (ScaledHeight)280f)
                : new Vector3(0, (ScaledWidth)300f, (ScaledHeight)300f);
            
            Array.ForEach(logoHolder.GameObject.GetComponentsInChildren<Transform>(), transform =>
            {
                // GetComponentsInChildren includes the holder's own transform, which is skipped
                // here so the holder stays active.
                if (transform.gameObject == logoHolder.GameObject)
                    return;
                
                // Only the child named "sticker_" plus the id padded to three digits is kept. For
                // example, id 7 matches "sticker_007", and every other child is deactivated.
                if (transform.gameObject.name != "sticker_" + stickerId.ToString("D3"))
                {
                    transform.gameObject.SetActive(false);
                    return;
                }
                
                transform.gameObject.layer = Layer.GetIndex(LayerNames.Ui);
                // HuffnPuff stickers go to (112, 230) and WiffnWaff stickers to (114, 232), both
                // at z 5.
                transform.localPosition = stickerType == StickerType.HuffnPuff ? outOfViewLayerStartPosition : outOfViewLayerEndPosition;
                transform.rotation = QuaternionHelper.FromEuler(new Vector3(0,90,180));
                transform.localScale = targetLogoPosition;
                // The kept child must have a Renderer, and it gets the atlas material.
                transform.GetComponent<Renderer>().material = headerGraphic;
            });
            
            // The outline is tinted by sticker type and placed at (30, 149), depth 6.
            GraphicFactory.Add(panel, outline.Material, color: stickerType == StickerType.HuffnPuff ? UIColors.HuffnPuffColor : UIColors.WiffnWaffColor, position: new ScaledPoint(30f, 149f), depth: 6f, name: "Outline");
        }

        private static void SetBackground(AssetDimension panel, string cloudName, float speed)
        {
            TimelineEventElements.Background(cloudName, panel);
        }
    
        private static void SetBackgroundPicture(AssetDimension panel)
        {
            // Copies the shared diagonal material, so the texture and float settings below change
            // only this panel's material.
            var mat = new Material(AssetResources.Materials.Diagonals.Black);
            mat.SetTexture("_MainTex", AssetResources.Textures.Common.White.MainTex);
            mat.SetTexture("_SubTex", AssetResources.Textures.Common.White.SubTex);
            mat.SetFloat("_XVert", 0.25F);
            
            // A 24-by-10 panel at y 74 forms the backdrop behind the event content.
            PanelAsset.Create(name: "Panel", parent: panel, position: new ScaledPoint(0f, 74f), columns: 24, rows: 10, material: mat);
        }

        private void SetEventTypeTitle(AssetDimension panel)
        {
            TextLabel.Create(name: "EventTypeTitle", text: provider.EventTypeTitle.Text, style: TextStyles.Headline, fontSize: (ScaledWidth)132f, parent: panel,
                position: new ScaledPoint(218f, 97f), depth: 3f + TextLabel.DepthOffset(0.1f), width: (ScaledWidth)645f, letterSpacing: 13f,
                shadowDistance: (ScaledWidth)5.28f);
        }
        
        public void Close(Action a)
        {
            closeButton.Hide(0f, 0.4f);

            // Slides the header left by one screen width over 0.4 s. The completion a runs when
            // the slide ends.
            header.iTweenMoveTo(time: 0.4f, x: (float)-ScreenSize.Width, easetype: global::iTween.EaseType.easeInQuad, onComplete: a);

            TopBarMessenger.Instance.Back().Show(0f);
        }

        protected override void OnShow(Action a)
        {
            FXMessenger.XStart();

            // The key comes from the view model; in these files only the newspaper view model
            // copies one from its event.
            EventTracker.Track(this.model.TrackingKey);

            // Resets the position first, so a show after Close, which left the header off to the
            // left, starts from the same spot above the screen.
            ResetPosition();

            header.iTweenMoveTo(time: 0.5f, y: (ScreenY)60f, easetype: global::iTween.EaseType.easeInOutQuad);

            // The 0.5 s delay matches the header's 0.5 s slide to y 60. The show's completion a is
            // handed to the close button.
            closeButton.Show(0.5f, 0.4f, true, a);

            TopBarMessenger.Instance.Profile().Show(0f);
        }

        protected override void OnHide()
        {
            FXMessenger.YFin();
            
            logo.SafeRelease();
            headerImage.SafeRelease();
            outline.SafeRelease();
            header.SafeDispose();
            closeButton.SafeDispose();
        }

        protected override void OnInitialization()
        {
            header = new AnimatedAsset(name: "EventDetails")
            {
                Alpha = 1f,
            };
            
            // This material is passed to model.UI.Create as its material argument.
            headerImage = new AssetRequest(AssetResources.Materials.Transparent, AssetResources.Textures.Common.Header).Load();
            
            this.logo = new AssetRequest(AssetResources.Materials.Sticker, AssetResources.Textures.Timeline.Stickers.Atlas).Load();
            this.outline = new AssetRequest(AssetResources.Materials.Unlit, AssetResources.Textures.Common.Outline).Load();

            // Shared pieces are built before the kind-specific UI, all parented to header, so they
            // move together.
            SetStickerInPanel(header, model.StickerId, this.logo, this.outline, provider);
            SetBackgroundPicture(header);
            this.SetEventTypeTitle(header);
            SetBackground(header, model.BackgroundName, model.BackgroundSpeed);
            model.UI.Create(header, headerImage.Material);

            // The close button is created without the header as its parent.
            closeButton = CloseButton.Create(OnCloseClicked, y: (ScreenY)84f);

            ResetPosition();
        }

        private void ResetPosition()
        {
            // Parks the header at x 54 and 600 screen units above the top edge.
            header.X = (ScreenX)54f;
            header.Y = -(float)(ScreenY)600f;
        }

        private void OnCloseClicked()
        {
            // Clicking close resets the top bar to its default state; Close itself is not called
            // here.
            TopBarMessenger.Instance.Default().Show(0f);
            FXMessenger.XFin();
        }

        private enum StickerType
        {
            HuffnPuff = 0,
            WiffnWaff = 1,
        }
    }
}
