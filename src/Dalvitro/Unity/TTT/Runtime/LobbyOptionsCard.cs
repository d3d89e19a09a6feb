/*
 * Builds the lobby options card from the player card game object. The object is turned 180
 * degrees, scaled, and has several decorative children hidden. Three buttons (Send Invite, Quick
 * Game, Inbox) and a "Select option:" label are placed in one text group, with a separate status
 * label beside it. The card is built only through Show. The menu then switches it between an
 * options state, with buttons shown and the spinner stopped, and a busy state, with buttons hidden
 * and the spinner turning, and sets or hides the status text separately. Dispose releases the game
 * object, the spinner, the select label and both registered sprites.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LobbyOptionsCard : Window, IBackWidget, IWidget, IElement, IDisposable, ILayoutable
    {
        /// <summary>
        /// Its material is used for every button image; the sprite itself is registered here and
        /// released in Dispose.
        /// </summary>
        readonly IImage front;
        readonly IElement rotator;
        /// <summary>
        /// Added as a sprite both to the rotator and to the matchmaker spinner node.
        /// </summary>
        readonly IImage back;
        readonly IElement card;
        readonly Label selectLabel;
        readonly Spinner spinner;
        readonly Label statusElem;
        /// <summary>
        /// Parent of the select label and all three buttons, so showing, hiding or scaling it
        /// affects them together.
        /// </summary>
        readonly IElement textGroup;
        
        LobbyOptionsCard (Position? position, IElement parent, Action onInboxClicked, Action onSendInviteClicked, Action onQuickGameClicked)
            : base("LobbyOptionsCard", null, position, parent, null, 0f)
        {
            var sf = Assets.SpriteFactories.Default;

            // card
            card = sf.CreateGameObject(null, Rotations.Euler(new Vector3(0f, 0f, 180f)), null, null, "PlayerCard", this, null, false);

            // Register returns the handle that Dispose later hands to AssetHandles.Release.
            back    = new ImageSprite(Assets.Atlases.Player, PlayerAtlasEntries.Default.Card.Faces.Back, null).Register();
            front   = new ImageSprite(Assets.Atlases.Player, PlayerAtlasEntries.Default.Card.Faces.Front, null).Register();

            // rotator
            rotator = ElementHierarchy.Find(card, "SCALE/ROTATOR");
            ElementHierarchy.AddSprite(rotator, back, "playerCard/playerCardFront");
            
            // This node also becomes the Spinner's element further down.
            var matchmaker = ElementHierarchy.Find(rotator, "matchmaker/spinner");
            ElementHierarchy.AddSprite(matchmaker, back);
            
            var scale = ElementHierarchy.Find(card, "SCALE");
            scale.LocalPosition = Vector3.zero;
            // Both factors are 0.6, each first converted through its unit type.
            scale.LocalScale = new Vector3 ((float)(HorizontalUnit)0.6f, (float)(VerticalUnit)0.6f, 1f);
            //disable stuff icons, picture
            DisableSomething ();

            ElementHierarchy.SetLayer(card, SortingLayers.Cards, true);
            
            textGroup = new Window ("TextGroup", null, new UiPoint (-130f, -224f), this, null, 0f);

            selectLabel = WidgetFactory.Label (
                    textGroup,
                    "Select option:",
                    new UiPoint (116f, 0f),
                    (Glyph)Assets.Glyphs.Lato.Size(38),
                    2,
                    TextAnchor.MiddleCenter,
                    null,
                    11f,
                    null,
                    1f,
                    null,
                    null,
                    default(CCText.BoundingMode),
                    "Select");
            
            statusElem = WidgetFactory.Label (
                    this,
                    "",
                    new UiPoint (21f, 280f),
                    (Glyph)Assets.Glyphs.Lato.Size(38),
                    2,
                    TextAnchor.MiddleCenter,
                    null,
                    11f,
                    null,
                    1f,
                    null,
                    null,
                    default(CCText.BoundingMode),
                    "Status");

            //buttons
            AddButton ("Send Invite", 30f, onSendInviteClicked);
            AddButton ("Quick Game", 90f, onQuickGameClicked);
            AddButton ("Inbox", 150f, onInboxClicked);

            // The status label is parented to the card and not to textGroup, so it receives the
            // same 1.25 factor separately to match.
            textGroup.LocalScale = new Vector3(1.25f, 1.25f, 1f);
            ((IVisual)statusElem).LocalScale *= 1.25f;

            // The spinner is stopped and the status hidden, so a new card opens showing only the
            // options.
            spinner = new Spinner(matchmaker);
            spinner.StopSpin();
            ((IVisual)statusElem).Hide(0f);
        }

        /// <summary>
        /// The constructor is private, so this is the only way to build a card. The optional
        /// position and parent come last here and are passed first to the constructor.
        /// </summary>
        public static LobbyOptionsCard Show(Action onInboxClicked, Action onSendInviteClicked, Action onQuickGameClicked, Position? position = null, IElement parent = null)
        {
            return new LobbyOptionsCard(position, parent, onInboxClicked, onSendInviteClicked, onQuickGameClicked);
        }

        /// <summary>
        /// The base window is disposed first, then the card object, the spinner and the select
        /// label, and finally both sprite handles are released.
        /// </summary>
        public override void Dispose ()
        {
            base.Dispose ();
            DisposeUtility.Dispose((IDisposable)card);
            DisposeUtility.Dispose((IDisposable)spinner);
            DisposeUtility.Dispose((IDisposable)selectLabel);
            AssetHandles.Release<IImage>((IAssetHandle<IImage>)back);
            AssetHandles.Release<IImage>((IAssetHandle<IImage>)front);
        }

        public void HideStatus()
        {
            ((IVisual)statusElem).Hide(0f);
        }

        /// <summary>
        /// The options state: the buttons come back, and the spinner is reset to its starting
        /// rotation before it stops.
        /// </summary>
        public void ShowParams()
        {
            textGroup.Show(0f);
            spinner.ResetRotation();
            spinner.StopSpin();
        }
        
        /// <summary>
        /// The busy state: the buttons hide and the spinner turns. MultiplayerMenu uses this while
        /// connecting, waiting for an opponent or starting a match.
        /// </summary>
        public void HideParams()
        {
            textGroup.Hide(0f);
            spinner.Spin();
        }

        /// <summary>
        /// The text is set before the label is shown, so it never appears with the previous status.
        /// </summary>
        public void SetStatus(string text)
        {
            statusElem.Text = text;
            ((IVisual)statusElem).Show(0f);
        }

        /// <summary>
        /// Each button is a container window in textGroup at the given y, holding an image drawn
        /// with the front material and a fitted outlined label. The click handler is attached to
        /// the image.
        /// </summary>
        void AddButton (string text, float y, Action onCLick)
        {
            //create and position a button
            var buttonGroup = new Window("Button Container", null, new UiPoint(0f, y), textGroup, null, 2f);
            ImageElement image = WidgetFactory.Image(
                buttonGroup,
                front.Material,
                new UiPoint(0f, 0f),
                null,
                null,
                2f,
                "Button",
                default(ImageMode)
            );
            WidgetFactory.FittedLabel(
                buttonGroup,
                text,
                new UiPoint(115f, 26f),
                Assets.Glyphs.Lato.Outlined(30, 0.3f, UnityEngine.Color.black),
                3,
                TextAnchor.MiddleCenter,
                TextAlignment.Center,
                11f,
                null,
                1f,
                null,
                null,
                default(CCText.BoundingMode),
                "Label"
            );

            WidgetExtensions.OnClicked((IWidget)image, onCLick);
            
            ElementExtensions.FadeOut(buttonGroup, 0f);
        }

        void DisableSomething()
        {
            // Each of these paths must exist under the rotator for its Find call.
            ElementHierarchy.Find(rotator, "playerCard/badge").Hide(0f);
            ElementHierarchy.Find(rotator, "playerCard/picture").Hide(0f);
            ElementHierarchy.Find(rotator, "playerCard/redCard").Hide(0f);
            ElementHierarchy.Find(rotator, "playerCard/yellowCard").Hide(0f);
            ElementHierarchy.Find(rotator, "gloss").Hide(0f);
        }
    }
}
