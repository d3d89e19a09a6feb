/*
 * Builds a fixed-layout strip: a background image with a spray bottle, a text image and a label
 * placed left to right inside one overlay group. OnPrepare has to create these in order, because
 * each later piece reads the sizes and positions of the earlier ones. Display completes at once
 * with no animation. Once prepared, PlaceAndResizeAtBottomOfParent centres the group horizontally
 * in a given overlay, sets its y and sizes it to match the background.
 */
using System;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.UI.NoMoreAds
{
    public class NoMoreAdsView : View<NoMoreAdsPresenter>, INoMoreAdsView
    {
        private readonly IOverlay parent;
        private readonly int backgroundZ;
        private readonly int foregroundZ;

        /// <summary>
        /// Inset from the group's left edge to the bottle; it is also subtracted from the label's
        /// width budget.
        /// </summary>
        private readonly SX leftPadding = (SX)32;
        /// <summary>
        /// Gap between neighbouring pieces; it is counted four times in the label's width budget.
        /// </summary>
        private readonly SX spaceBetweenElements = (SX)6;

        private OverlayGroup instance;
        private Graphic background;
        private Graphic bottle;
        private Graphic textGraphic;
        private Label textLabel;

        public NoMoreAdsView(NoMoreAdsPresenter presenter, IOverlay parent = null, int backgroundZ = 0, int foregroundZ = 1) : base(presenter)
        {
            this.parent = parent;
            this.backgroundZ = backgroundZ;
            this.foregroundZ = foregroundZ;
        }

        public void PlaceAndResizeAtBottomOfParent(IOverlay overlayParent, float yOffset)
        {
            // Horizontal centring: a parent 723 wide and a background 523 wide give x = (723 -
            // 523) / 2 = 100. This reads background, so OnPrepare must have run first.
            instance.LocalX = (overlayParent.Size.Width - background.Size.Width) / 2;
            instance.LocalY = yOffset;
            // The group takes the background's footprint as its size.
            instance.Size = new Size(background.Size.Width, background.Size.Height);
        }

        protected override void OnDisplay(Action oc)
        {
            // No animation, so the display callback fires straight away.
            oc.InvokeIfNotNull();
        }

        protected override void OnDispose()
        {
            background.DisposeIfNotNull();
            textGraphic.DisposeIfNotNull();
            textLabel.DisposeIfNotNull();
            bottle.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            instance = new OverlayGroup("NoMoreAds", parent: parent);
            // The order is required: the text image is placed after the bottle, and the label
            // measures itself from the background, bottle and text image.
            background = CreateBackground();
            bottle = CreateSprayBottle();
            textGraphic = createTextGraphic();
            textLabel = CreateLabel("Free Ad block with\npurchase only.");
        }

        private Graphic CreateBackground()
        {
            // The background is 523 by 76 scaled units at backgroundZ; its width is the reference
            // for centring and for the label's budget.
            var material = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.NoMoreAds.Background).Retain().Material;

            var graphic = Graphic.Create(material,
                new SSize(523f, 76f), name: "Background", zOrder: backgroundZ, parent: instance);

            return graphic;
        }

        private Graphic CreateSprayBottle()
        {
            var material = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.NoMoreAds.Bottle).Retain().Material;

            var position = new Point(leftPadding, -(SY)13);
            var size = new SSize(43f, 80f);

            // Uses foregroundZ + 2, one above the text image and the label, which both use
            // foregroundZ + 1.
            var graphic = Graphic.Create(material, size, name: "Bottle", zOrder: (foregroundZ + 2), parent: instance, position: position);
            
            return graphic;
        }

        private Graphic createTextGraphic()
        {
            var material = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Textures.NoMoreAds.Text).Retain().Material;

            const int height = 41;
            // Starts one gap after the bottle's right edge: padding 32 + width 43 + gap 6 = 81,
            // read in the same units.
            var posX = bottle.Position.x + bottle.Size.Width + spaceBetweenElements;
            // Centres the 41-high image on the origin line (-20.5), then adds a further -2, giving
            // -22.5.
            var position = new Point(posX, ((SY)height * -.5f) - (SY)2);
            var size = new SSize(187f, height);

            var graphic = Graphic.Create(material, size, name: "TextImage", zOrder: (foregroundZ + 1), parent: instance, position: position);

            return graphic;
        }

        private Label CreateLabel(string text)
        {
            // Width budget, worked out: 523 - 32 - 43 - 187 - 4 × 6 - 3 = 234.
            var textMaxWidth = background.Size.Width - leftPadding - bottle.Size.Width -
                               textGraphic.Size.Width - spaceBetweenElements * 4 - (SX)3;

            // The label starts one gap past the text image: 81 + 187 + 6 = 274.
            var position = new Point(textGraphic.Position.x + textGraphic.Size.Width + spaceBetweenElements, -(SY)42);

            var label = Label.Create("TextLabel", text, Styles.TitleWhite, zindex: foregroundZ + 1, parent: instance,
                width: textMaxWidth, 
                position: position,
                fontSize: (SX)20,
                leading: 0,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.Visible,
                minSize: 0.7f);

            return label;
        }
    }
}
