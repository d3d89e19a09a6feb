/*
 * Builds and runs a modal dialog for buying boosts. OnPrepare chains a WidgetBuilder to create a
 * black panel, a background image, a 3D dome whose fill shows the current boost level, and a row
 * of two or three clickable boost items, then adds the boost count label, the title and a
 * no-more-ads message placed at the bottom. OnDisplay fades in a modal backdrop, slides the dialog
 * from off-screen right to the horizontal centre, and after half a second calls the completion
 * callback and re-enables input. Item clicks call presenter.Purchase with repo[0] for the big item
 * and repo[1] for the massive item, or call ShowAdForBoost for the regular item. The point-of-sale
 * dialogs have no UI and answer at once. AnimateOut slides the dialog away and disposes it, and
 * OnDispose releases widgets before the materials they draw with.
 */
using System;
using BoxCollider = UnityEngine.BoxCollider;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.GetBoost
{
    public class GetBoostView : View<GetBoostPresenter>, IGetBoostView, IGetBoostPresentable
    {
        /// <summary>
        /// Owns the row of boost item overlays under one root group at (350, 176), and they all
        /// draw from one shared atlas material that this group creates and releases.
        /// </summary>
        private class BoostItemGroup : System.IDisposable
        {
            public BoostItemGroup(IInstance parent, IBoostPurchasableRepo repo, System.Action onMassiveBoostSelected,
                System.Action onBigBoostSelected, System.Action onRegularBoostSelected = null)
            {
                root = new OverlayGroup("BoostItems", null, null, parent)
                {
                    LocalPosition = new SPoint(350, 176)
                };

                this.atlas = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.GetBoostAtlas).Retain();

                // The regular (ad) item is optional, and that choice sets the layout. With it, the
                // regular item sits at x 0, and center becomes 86.SX() plus its width, so big sits
                // at center and massive at center * 2. For example, if SX leaves values unchanged
                // and the regular width is 150, center is 236, big is at 236 and massive at 472.
                // Without it, big sits at 72.SX() and massive at 187.SX() plus big's width.
                var withoutRegular = onRegularBoostSelected == null;
                var center = 86f.SX();
                if (!withoutRegular)
                {
                    // The regular item gets a purchasable built with null first arguments.
                    // CreateBoostItem takes the ad-watch branch (FREE label, icon graphic) only
                    // when StoreId is null.
                    this.regularBoostItem = this.CreateBoostItem(0, GetBoostAtlas.BoostRefillRegular, 23,
                        new BoostPurchasable(null, null, 1), onRegularBoostSelected);

                    center += this.regularBoostItem.Size.Width;
                }

                // With fewer than two repo entries, the constructor logs and returns. The big and
                // massive fields stay null, but a regular item may already exist, so Dispose must
                // cope with null items, which DisposeIfNotNull does.
                if (repo.Count < 2)
                {
                    M.LogError("Cannot complete GetBoost screen with less than 2 purchaseable boost items!");
                    return;
                }

                // Index 0 of the repo is the big item and index 1 the massive item. OnPrepare's
                // click callbacks use the same mapping.
                this.bigBoostItem = this.CreateBoostItem(withoutRegular ? 72.SX() : center, GetBoostAtlas.BoostRefillBig,
                    -12, repo[0], onBigBoostSelected);

                this.massiveBoostItem = this.CreateBoostItem(withoutRegular ? 187.SX() + this.bigBoostItem.Size.Width : center * 2,
                    GetBoostAtlas.BoostRefillMassive, -18,
                    repo[1], onMassiveBoostSelected);
            }

            /// <summary>
            /// Items go first, then the shared atlas they render with, and the root group last.
            /// </summary>
            public void Dispose()
            {
                this.regularBoostItem.DisposeIfNotNull();
                this.bigBoostItem.DisposeIfNotNull();
                this.massiveBoostItem.DisposeIfNotNull();

                this.atlas.DisposeIfNotNull();
                this.root.DisposeIfNotNull();
            }

            /// <summary>
            /// The counter group returned by CreateCounter becomes the whole clickable item, and
            /// every graphic and label is parented to it.
            /// </summary>
            private IOverlay CreateBoostItem(float xOffset, Sprite sprite, int graphicOffset, BoostPurchasable purchasable,
                System.Action onSelected)
            {
                var counter = this.CreateCounter(purchasable.BoostsAwarded, xOffset);
                // The boost graphic is centred below the counter's top pivot by half the counter
                // height plus a per-item offset. For example, a graphicOffset of -12 and a counter
                // height of 100 (with SY leaving values unchanged) gives 38.
                var graphicVerticalOffset = graphicOffset.SY() + counter.Size.Height * .5f;
                if (null == purchasable.StoreId)
                {
                    CreateAdWatchLabel(counter);
                    this.CreateAdWatchBoostGraphic(counter, graphicVerticalOffset);
                }
                else
                {
                    this.CreateBoostGraphic(counter, sprite, graphicVerticalOffset);
                    CreatePriceTag(counter, purchasable);
                }


                // The collider covers the counter, the graphic and the price tag, so a click
                // anywhere on the item triggers it. The click arguments are ignored and only
                // onSelected runs.
                var boxCollider = counter.AddComponent<BoxCollider>();
                boxCollider.center = new Vector3(0, 110.SY(), 0);
                boxCollider.size = new Vector3(150.SX(), 312.SY(), 1);
                counter.AddClickListener((i, p)=> onSelected());

                return counter;
            }

            /// <summary>
            /// Creates a group named after the award count at the given x, with the count text and
            /// a counter sprite pinned at top centre.
            /// </summary>
            private IOverlay CreateCounter(int count, float xOffset)
            {
                var group = new OverlayGroup("Item_{0}".Fill(count), null, null, this.root, null, 23);
                group.LocalPosition = group.LocalPosition.SetX(xOffset);

                Label.Create("CountText", count.ToString(), null, Fonts.CooperBlackBt, 40.SX(), group,
                    null, null, zOffsetAmountToPurchaseText, null, null, null, null, null,
                    TextAnchor2.BottomCenter, TextAlignment2.Center, null, null, null, null,
                    4.SX(), ColorExtensions.FromRGBA(58, 74, 19, 255));

                var panel = Graphic.Create(this.atlas.Material,
                    GetBoostAtlas.Counter,
                    null,
                    "Circle",
                    null, null,
                    1,
                    group, 1, GuiPivotPoints.TopCentre);

                // The group takes the sprite's size, and the constructor's layout reads this
                // Size.Width to space the items.
                group.Size = panel.Size;
                return group;
            }

            private void CreateBoostGraphic(IInstance parent, Sprite sprite, float syVerticalOffset)
            {
                Graphic.Create(this.atlas.Material,
                    sprite,
                    null,
                    "BoostGraphic",
                    new Point(0, syVerticalOffset), null,
                    4,
                    parent, 1, GuiPivotPoints.MiddleCentre);
            }

            /// <summary>
            /// Price is treated as hundredths, so a price of 250 shows as 2.5. A missing price
            /// shows "BUY".
            /// </summary>
            private static void CreatePriceTag(IInstance parent, BoostPurchasable item)
            {
                var ccyText = item.Price.HasValue ? ((int) item.Price / 100f).ToString() : "BUY";
                var ccySymbol = CurrencySymbolResolver.FromCcy(item.CcyCode);
                // When the currency code resolves to a symbol, the symbol is prefixed to the text.
                // Otherwise no symbol is shown, and the raw code is added as a smaller child label
                // below.
                if (null != ccySymbol)
                    ccyText = ccySymbol + ccyText;

                var priceTag = Label.Create("PriceTag", ccyText, null, Fonts.CooperBlackBt, 40.SX(), parent,
                    new SPoint(0, 224), null,
                    zOffsetPriceTag, null, null, null, null, null,
                    TextAnchor2.BaselineCenter, TextAlignment2.Center, null, null, null, null, 4.SX());

                if (null == ccySymbol)
                {
                    // The code label sits at half the price tag's width, offset vertically by
                    // -25.SY(), and uses the same depth as the tag.
                    Label.Create("Ccy", item.CcyCode, null, Fonts.CooperBlackBt, 20.SX(), priceTag,
                        new Point(priceTag.Size.Width * .5f, -25.SY()), null, zOffsetPriceTag,
                        null, null, null, null, null, null, null, null, null, null, null, 2.SX());
                }
            }

            /// <summary>
            /// Uses its own material from the boost refill icon texture instead of the shared
            /// atlas, with a fixed 113 × 126 size.
            /// </summary>
            private void CreateAdWatchBoostGraphic(IInstance parent, float syVerticalOffset)
            {
                var material = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Icons.BoostRefill, null).Retain();
                
                Graphic.Create(material.Material,
                    new SSize(113, 126), 
                    null,
                    "BoostGraphic",
                    new Point(0, syVerticalOffset), null, null, false,
                    zOffsetBoostGraphic,
                    parent, 1, GuiPivotPoints.MiddleCentre);
            }

            /// <summary>
            /// Puts the "FREE" text where the price tag would go, at the same position and depth.
            /// </summary>
            private void CreateAdWatchLabel(IInstance parent)
            {
                Label.Create("FreeLabel", "FREE", null, Fonts.CooperBlackBt, 40.SX(), parent,
                    new SPoint(0, 224), null,
                    zOffsetPriceTag, null, null, null, null, null,
                    TextAnchor2.BaselineCenter, TextAlignment2.Center, null, null, null, null, 4.SX());
            }

            /// <summary>
            /// Stays null when the regular item is omitted, or, for big and massive, when the repo
            /// has fewer than two entries.
            /// </summary>
            private readonly OverlayGroup root;
            private readonly IOverlay regularBoostItem, bigBoostItem, massiveBoostItem;
            private readonly IMaterialis atlas;
        }

        /// <summary>
        /// Each Create method builds one part under the shared parent, hands it back through out
        /// parameters and returns the builder for chaining. The caller owns every returned object
        /// and its material and must dispose them.
        /// </summary>
        private class WidgetBuilder
        {
            public WidgetBuilder(IInstance parent)
            {
                this.parent = parent;
            }

            public WidgetBuilder CreatePanel(out Panel created, Action onClose)
            {
                // The close button on the panel calls onClose, which OnPrepare wires to
                // presenter.OnRequestedClose.
                created = Panel.CreateBlack(new SPoint(0, 0), 22, 15, this.parent, "Panel", 19f);
                created.AddCloseButton(created.Material, onClose, GuiPivotPoints.TopCentre, null, null, 2,
                    new SPoint(777, 12), "CloseButton");
                return this;
            }

            public WidgetBuilder CreateBackground(out IInstance created, out IMaterialis materialis)
            {
                // The caller gets this material back and disposes it separately from the graphic.
                materialis = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.GetBoostDialogAtlas).Retain();

                created = Graphic.Create(materialis.Material,
                    new Size(280.SX(), 455.SY()), null,
                    "Background",
                    new SPoint(8, 13),
                    null, null, false,
                    GetBoostView.Z + GetBoostView.zOffsetBackgroundImage, this.parent, 1, GuiPivotPoints.TopLeft);
                return this;
            }

            /// <summary>
            /// Instantiates the dome model and gives its base, circle and outline children the GUI
            /// layer. It stacks their depths base (.1), circle (.2), outline (.4) so the outline
            /// draws over the fill. Only the circle uses the colour-override shader, which lets it
            /// be tinted.
            /// </summary>
            public WidgetBuilder CreateDome(out IInstance model, out IMaterialis material, out IMaterialis fillMaterial)
            {
                material = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.BoostRefillAtlas).Retain();
                fillMaterial =
                    new Materialis(Shaders.AlphaSelfIllumColourOverride, Assets.Textures.Atlases.BoostRefillAtlas).Retain();

                var prefab = Assets.Models.Match.BoostRefill;

                model = prefab.Instantiate(null, null, null, UnityLayers.OrthoGui, "Dome", this.parent);
                var circleModel = model.FindChild("CIRCLE");
                var baseModel = model.FindChild("BASE");
                var outlineModel = model.FindChild("OUTLINE");

                baseModel.Layer = UnityLayers.OrthoGui;
                circleModel.Layer = UnityLayers.OrthoGui;
                outlineModel.Layer = UnityLayers.OrthoGui;
                baseModel.Z = .1f;
                circleModel.Z = .2f;
                outlineModel.Z = .4f;
                baseModel.AddMaterial(material);
                circleModel.AddMaterial(fillMaterial);
                outlineModel.AddMaterial(material);

                // The fill fraction is BoostLevel over MaxBoostLevel, clamped to 0 and 1 by
                // Collar. It is then mapped to a vertical texture offset from .998 (empty) to .94
                // (full). For example, level 5 of 10 gives 0.5 and an offset of about 0.969.
                var fillPercentage =
                    (Settings.Career.BoostLevel / (float)Settings.MaxBoostLevel).Collar(0f, 1f);
                var fillOffset =
                    fillPercentage.UnitScaleToRange(.998f, .94f);

                fillMaterial.Material.mainTextureOffset = new Vector2(0f, fillOffset);
                // The fill colour is graded by the same fraction, so both the fill height and the
                // colour follow the boost level.
                fillMaterial.Material.SetColor("_Color",
                    BoostExtensions.GetGradedColour(fillPercentage));

                // The model is scaled to .5 or 1 depending on resolution. It is turned 180 degrees
                // about Z and placed three units in front of the dialog's base depth.
                var scale = Resolution.Switch(.5f, .5f, 1f);
                model.LocalScale = new Vector3(scale, scale, scale);
                model.LocalPosition = new Vector3(338.SX(), 143.SY(), GetBoostView.Z + 3);
                model.Rotation = new Vector3(0, 0, 180).ToQuaternion();
                return this;
            }

            public WidgetBuilder CreateBoostItems(out IDisposable created, IBoostPurchasableRepo purchasableRepo,
                Action onMassiveSelected, Action onBigSelected, Action onRegularSelected = null)
            {
                created = new BoostItemGroup(this.parent, purchasableRepo, onMassiveSelected, onBigSelected,
                    onRegularSelected);
                return this;
            }

            private readonly IInstance parent;
        }

        /// <summary>
        /// Links the presenter back to this view, and makes the device back button request a close
        /// just like the panel's close button.
        /// </summary>
        public GetBoostView(GetBoostPresenter presenter, IGetBoostTranslations translations, IBoostPurchasableRepo boostPurchasableRepo) : base(presenter)
        {
            this.translations = translations;
            this.boostPurchasableRepo = boostPurchasableRepo;
            presenter.View = this;
            RegisterBackButtonAction(presenter.OnRequestedClose);
        }

        /// <summary>
        /// Input stays off while the dialog slides in from the off-screen position set in
        /// OnPrepare. The backdrop sits two units behind the dialog's base depth.
        /// </summary>
        protected override void OnDisplay(Action oc)
        {
            DisableInput();

            GetBoostPresenter.TrackScreen();

            fadeToken = Fade.GoModalWithGraphic(0f, .4f, 0.8f, GetBoostView.Z + zOffsetFadeToken);

            this.instance.CentreHorizontallyOnScreen(null, iTween.EaseType.easeInOutQuad, .5f);

            Effects.OptionsOverlayOpen().Play();

            Start.Wait(.5f).Then(oc).Then(EnableInput).Run();
        }

        /// <summary>
        /// Both fade tokens are released first, then the widgets with the root group last, and
        /// finally the materials those widgets used.
        /// </summary>
        protected override void OnDispose()
        {
            this.fadeToken.DisposeIfNotNull();
            this.fadeTokenPoS.DisposeIfNotNull();
            
            this.boostItems.DisposeIfNotNull();
            this.boostCount.DisposeIfNotNull();
            this.dome.DisposeIfNotNull();
            this.background.DisposeIfNotNull();
            this.panel.DisposeIfNotNull();
            this.instance.DisposeIfNotNull();

            this.domeFillMaterial.DisposeIfNotNull();
            this.domeMaterial.DisposeIfNotNull();
            this.backgroundMaterial.DisposeIfNotNull();
        }

        /// <summary>
        /// The click lambdas index the repo when clicked, not when built. A null regular callback,
        /// used when no ad can be shown, gives the two-item layout.
        /// </summary>
        protected override void OnPrepare()
        {
            instance = new OverlayGroup("GetBoostDialog");
            new WidgetBuilder(instance)
                .CreatePanel(out panel, presenter.OnRequestedClose)
                .CreateBackground(out background, out backgroundMaterial)
                .CreateDome(out dome, out domeMaterial, out domeFillMaterial)
                .CreateBoostItems(out boostItems, boostPurchasableRepo,
                    () => this.presenter.Purchase(this.boostPurchasableRepo[1]),
                    () => this.presenter.Purchase(this.boostPurchasableRepo[0]),
                    this.presenter.CanShowAdForBoost
                        ? (Action) this.presenter.ShowAdForBoost
                        : null);

            // The count starts from the saved boost applications, sits one unit in front of the
            // dome, and is later counted up by AnimateBoostCountValue.
            boostCount = Label.Create("BoostCountLabel", Settings.Career.BoostApplications.ToString(), null,
                Fonts.CooperBlackBt, 40.SX(), instance,
                new SPoint(400, 78), null, this.dome.Z + 1, null, null, null, null, null,
                TextAnchor2.BottomCenter, TextAlignment2.Center, null, null, null, null, 4.SX());

            Label.Create( "GetBoostLabel", this.translations?.GetBoost.Text ?? "Get BOOST", null, Fonts.CooperBlackBt, 40.SX(),
                instance, new SPoint(463, 78), null, Z + zOffsetGetBoostLabel,
                null, null, null, null, null, TextAnchor2.BottomLeft, TextAlignment2.Left, null, null, null, null, 4.SX());

            // The no-more-ads dialog gets depths between panel.Z - 1 and panel.Z, so it stays
            // within the panel's depth band.
            var messageDialog = Dalvitro.Unity.Services.SL.Get<IScreenFactory>().CreateNoMoreAdsView(this.instance,
                (int) this.panel.Z - 1, (int) this.panel.Z);

            messageDialog.Prepare();
            // Starting at the screen width puts the dialog off-screen right, which is where
            // OnDisplay slides it in from.
            this.instance.X = YScreen.width;
            this.instance.Y = ((PY)55);

            this.instance.Size = new Size(this.panel.Size.Width, this.panel.Size.Height);
            var height = Resolution.SwitchAR(0, null, null, null, null, null, null, null, null, null, 112);
            // The message is placed at the panel's bottom edge, less an amount that depends on the
            // aspect ratio.
            messageDialog.PlaceAndResizeAtBottomOfParent(this.instance, this.instance.Y + this.panel.Size.Height - height);
            messageDialog.Display();
        }

        /// <summary>
        /// Both backdrops fade out while the dialog slides right. The view disposes itself only
        /// after the slide ends and then calls onComplete, so onComplete must not be null.
        /// </summary>
        public void AnimateOut(Action onComplete)
        {
            this.fadeToken?.FadeOutAndDispose(0, .4f);
            this.fadeTokenPoS?.FadeOutAndDispose(0, .4f);

            this.instance.MoveOffScreenRight(null, iTween.EaseType.easeInOutQuad, .4f, null, iTween.LoopType.none, () =>
            {
                Dispose();
                onComplete();
            });
            Effects.OptionsOverlayClose().Play();
        }

        /// <summary>
        /// Tweens from the number currently shown in the label to newValue and writes each
        /// truncated step as text. At the end it writes newValue exactly, since a truncated step
        /// may stop short, then waits delay before onComplete. For example, going from 3 to 5 shows
        /// 3, 4 and ends on 5.
        /// </summary>
        public void AnimateBoostCountValue(int newValue, Action onComplete, float delay = 0.2f, float time = 1f)
        {
            Action<IInstance, float> updateLabel = (i, v) =>
            {
                this.boostCount.Text = ((int) v).ToString();
            };

            this.boostCount.ValueTo(int.Parse(this.boostCount.Text), newValue, updateLabel,
                () =>
                {
                    Start.With(() => updateLabel(null, newValue))
                        .Wait(delay)
                        .Then(onComplete)
                        .Run();
                }, delay, time);
        }

        /// <summary>
        /// Raises a second modal backdrop at a fixed depth of 38, separate from the display
        /// backdrop, and blocks input while an external sale runs.
        /// </summary>
        public void ClearForPointOfSale()
        {
            DisableInput();
            this.fadeTokenPoS = Fade.GoModalWithGraphic(0f, .4f, 0.8f, 38);
        }

        /// <summary>
        /// Drops the cached offer dialog so the next sale gets a fresh one that will accept again.
        /// It then fades the sale backdrop and calls onComplete after 0.4 seconds.
        /// </summary>
        public void ReturnFromPointOfSale(Action onComplete)
        {
            this.offerDialog = null;
            this.fadeTokenPoS?.FadeOutAndDispose(.3f, .4f);

            Wait.For(.4f)
                .Then(onComplete);
        }

        /// <summary>
        /// Returns the same dialog until ReturnFromPointOfSale clears it, so a repeated offer in
        /// one sale is declined.
        /// </summary>
        public IPointOfSaleOfferDialog CreatePointOfSaleOfferDialog()
        {
            return this.offerDialog ?? (this.offerDialog = new ImmediateSingleAcceptOfferDialog());
        }

        public IPointOfSaleSuccessDialog CreatePointOfSaleSuccessDialog()
        {
            return new ImmediateContinueSuccessDialog();
        }

        /// <summary>
        /// Has no visuals and nothing to release, so the dispose methods do nothing.
        /// </summary>
        private class ImmediateSingleAcceptOfferDialog : IPointOfSaleOfferDialog
        {
            private bool alreadyAccepted; 

            public void Dispose()
            {
            }

            public void CloseAndDispose()
            {
            }

            public void HideAndDispose()
            {
            }

            /// <summary>
            /// The first Show accepts and every later Show on the same instance declines. Either
            /// callback may be null.
            /// </summary>
            public void Show(Action onAccept, Action onDecline)
            {
                if (this.alreadyAccepted)
                {
                    onDecline?.Invoke();
                    return;
                }

                this.alreadyAccepted = true;
                onAccept?.Invoke();
            }
        }

        private class ImmediateContinueSuccessDialog : IPointOfSaleSuccessDialog
        {
            public void Dispose()
            {
            }

            public void CloseAndDispose()
            {
            }

            public void HideAndDispose()
            {
            }

            /// <summary>
            /// Continues at once without showing anything.
            /// </summary>
            public void Show(Action onContinue)
            {
                onContinue?.Invoke();
            }
        }


        /// <summary>
        /// Uses the same index mapping as OnPrepare's lambdas: repo[1] is the massive boost and
        /// repo[0] is the big boost.
        /// </summary>
        private void PurchaseMassiveBoost()
        {
            presenter.Purchase(boostPurchasableRepo[1]);
        }

        private void PurchaseBigBoost()
        {
            presenter.Purchase(boostPurchasableRepo[0]);
        }

        /// <summary>
        /// Base depth of the dialog, and the zOffset constants below are added to it.
        /// </summary>
        private const float Z = 18f;

        private const int zOffsetGetBoostLabel = 3;
        private const int zOffsetFadeToken = -2;
        private const int zOffsetFadeTokenPos = 20;
        private const int zOffsetParentOverlayGroup = 5;
        private const int zOffsetAmountToPurchaseText = 3;
        private const int zOffsetBoostGraphic = 4;
        private const float zOffsetPriceTag = 4.5f;
        private const float zOffsetBackgroundImage = 2.1f;
        private const float zOffsetPanel = 1f;

        private readonly IGetBoostTranslations translations;
        private readonly IBoostPurchasableRepo boostPurchasableRepo;
        private OverlayGroup instance;
        private Panel panel;
        private IInstance background;
        private IInstance dome;
        private Label boostCount;
        private System.IDisposable boostItems;
        private IMaterialis backgroundMaterial;
        private IMaterialis domeMaterial;
        private IMaterialis domeFillMaterial;
        private Fade.IModalToken fadeToken;
        /// <summary>
        /// Kept apart from fadeToken so the sale backdrop can fade on its own, and AnimateOut fades
        /// both.
        /// </summary>
        private Fade.IModalToken fadeTokenPoS;
        private IPointOfSaleOfferDialog offerDialog;
    }
}
