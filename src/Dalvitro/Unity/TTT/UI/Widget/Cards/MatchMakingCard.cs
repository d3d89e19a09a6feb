/*
 * Shows a matchmaking card: a rotated player-card model on the orthographic GUI layer with a
 * waiting spinner, two text labels and a column of clickable peer buttons. MatchMakingCardVM turns
 * an array of discovered peers into at most three rows. After UpdatePeers runs, the card's Update
 * disposes every existing button and builds one PeerButton per row inside textGroup. Clicking a
 * button passes that row's peer Id to the onClick callback. Both materials are retained in the
 * constructor and released in Dispose.
 */
using System;
using Dalvitro.Unity.Extensions;
using System.Collections.Generic;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.Widget.Cards
{
    /// <summary>
    /// Owns the model instance, the two retained materials, the labels, the text group and the
    /// current peer buttons; Dispose tears all of them down.
    /// </summary>
    public class MatchMakingCard : OverlayGroup, ICard
    {
        readonly MatchMakingCardVM vm;
        readonly IMaterialis frontMaterialis;
        readonly IMaterialis buttonMaterialis;
        readonly IInstance cardInstance;
        readonly IInstance geometry;
        readonly Action<string> onClick;
        readonly IList<PeerButton> peerButtons;
        /// <summary>
        /// Parent for every PeerButton. It is assigned in CreateTextAreas during construction, so
        /// it exists before the first Update builds buttons.
        /// </summary>
        IInstance textGroup;

        Label selectText;
        Label searchingText;

        public static MatchMakingCard Create(Action<string> onClick, MatchMakingCardVM vm, string name="MatchMakingCard", Point? position = null, IInstance parent = null, float zOrder=0)
        {
            return new MatchMakingCard(vm, name, position, parent, zOrder, onClick);
        }

        MatchMakingCard(MatchMakingCardVM vm, string name, Point? position, IInstance parent, float zOrder, Action<string> onClick)
            : base(name, position: position, parent: parent, zOrder: zOrder)
        {
            this.vm = vm;
            this.onClick = onClick;

            // The whole model is rotated 180 degrees about Z. Only its SCALE node is later moved
            // to the origin and shrunk to 0.6.
            geometry = Dalvitro.Unity.TTT.Assets.Models.PlayerCard.Instantiate(rotation: (Vector3.forward * 180).ToQuaternion(), name: "PlayerCard", parent: this);
            frontMaterialis = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, AssetRepo.Instance.Textures.MatchMakingCardTex.Card).Retain();
            buttonMaterialis = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, AssetRepo.Instance.Textures.MatchMakingCardTex.Button).Retain();

            cardInstance = geometry.FindChild("SCALE/ROTATOR");
            // The card face and the spinner both use this one retained front material. The button
            // material is used only by the PeerButton badges.
            cardInstance.AddMaterial(frontMaterialis, "playerCard/playerCardFront");

            var spinner = cardInstance.FindChild("matchmaker/spinner");
            spinner.AddMaterial(frontMaterialis);

            var scale = geometry.FindChild("SCALE");

            // The list must exist before Update and Dispose run, because both iterate it without a
            // null check.
            peerButtons = new List<PeerButton>();
            CreateTextAreas();

            scale.LocalPosition = Vector3.zero;
            scale.LocalScale = new Vector3((SX)0.6f, (SY)0.6f, 1);

            // Hides the player-card parts this card doesn't use, before the whole model is moved
            // to the OrthoGui layer.
            DisableChildren();
            geometry.SetLayer(UnityLayers.OrthoGui);
            Spinner = new WaitingSpinner(spinner);
        }

        public override void Dispose()
        {
            base.Dispose();
            peerButtons.ForEach(tr => tr.DisposeIfNotNull());
            geometry.DisposeIfNotNull();
            Spinner.DisposeIfNotNull();
            textGroup.DisposeIfNotNull();
            selectText.DisposeIfNotNull();
            searchingText.DisposeIfNotNull();

            // These Release calls balance the two Retain calls made in the constructor.
            frontMaterialis.ReleaseIfNotNull();
            buttonMaterialis.ReleaseIfNotNull();
        }

        public WaitingSpinner Spinner { get; private set; }

        /// <summary>
        /// Rebuilds the buttons from scratch rather than diffing. Each call disposes every current
        /// PeerButton, refreshes the select prompt, then creates one button per entry in vm.Rows.
        /// Call it after vm.UpdatePeers, so AddNewPlayer and Rows describe the same peer list.
        /// </summary>
        public void Update()
        {
            peerButtons.ForEach(tr => tr.DisposeIfNotNull());
            peerButtons.Clear();
            selectText.Text = vm.SelectText;

            foreach (var row in vm.Rows)
            {
                peerButtons.Add(new PeerButton(this, row, onClick));
            }
        }

        /// <summary>
        /// Removes both labels and stops each button's flasher, but keeps the buttons themselves in
        /// place.
        /// </summary>
        public void StopFlasherAndRemoveBradleyTexts()
        {
            selectText.DisposeIfNotNull();
            searchingText.DisposeIfNotNull();
            peerButtons.ForEach(tr => tr.Stop());
        }

        /// <summary>
        /// One clickable, flashing name badge. It owns its container and its flasher and disposes
        /// both together.
        /// </summary>
        class PeerButton : IDisposable
        {
            readonly OverlayGroup container;
            readonly Flasher flasher;

            public PeerButton(MatchMakingCard v, MatchMakingCardVM.RowVM row, Action<string> onClick)
            {
                // Placed at row.Position inside the card's textGroup, so successive rows stack 81
                // units apart.
                container = new OverlayGroup("Button Container", position: row.Position, zOrder: 2.0f, parent: v.textGroup);
                var badge = ScreenComponents.AddGraphic(container, v.buttonMaterialis.Material, position: new SPoint(0, 0), zOrder: 2.0f, pivot: GuiPivotPoints.TopLeft, name: "Button");
                Label.Create(name: "PlayerName", text: row.Text, font: Fonts.CooperBlackBt, fontSize: (SX)35, parent: container, position: new SPoint(115, 26), zindex: 3 + Label.AddZIndexDebugValue(0.1f), alignment: TextAlignment2.Center, textAnchor: TextAnchor2.MiddleCenter, width: (SX)210, tracking: (SX)2.4f, overflowX: TextOverflowX.Hidden);

                // This is checked once per button. When the peer count grows, the sound therefore
                // plays once for each row built in that Update, e.g. three times for three rows.
                if (v.vm.AddNewPlayer)
                    Effects.FriendOnline().Play();

                // The closure captures row.Id, so the callback receives the peer's identifier
                // rather than its display name.
                badge.MakeClickable(() => onClick(row.Id));

                container.SetLocalRotationZ(0);
                // The flash loop is started without being awaited, so the constructor returns
                // while the badge keeps flashing.
                flasher = new Flasher(badge, n: 1000, delay: 0.35f, flash: 1.4f);
                flasher.Flash().Asynchronously();
            }

            public void Stop()
            {
                flasher.Stop();
            }

            public void Dispose()
            {
                flasher.Dispose();
                container.Dispose();
            }
        }

        /// <summary>
        /// Builds the two fixed BradleyHandBold labels at y -233 and y 280, then the empty group
        /// that PeerButton uses as its parent.
        /// </summary>
        void CreateTextAreas()
        {
            selectText = Label.Create(name: "Select",
                text: vm.SelectText,
                font: Fonts.BradleyHandBold,
                fontSize: (SX)48,
                parent: this,
                position: new SPoint(14, -233),
                zindex: 2 + Label.AddZIndexDebugValue(0.1f),
                width: (SX)320,
                textAnchor: TextAnchor2.MiddleCenter,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.Hidden);

            searchingText = Label.Create(name: "Searching",
                text: vm.SearchingText,
                font: Fonts.BradleyHandBold,
                fontSize: (SX)40,
                parent: this,
                position: new SPoint(14, 280),
                zindex: 2 + Label.AddZIndexDebugValue(0.1f),
                width: (SX)340,
                textAnchor: TextAnchor2.MiddleCenter,
                alignment: TextAlignment2.Center,
                overflowX: TextOverflowX.Hidden);

            textGroup = new OverlayGroup(name: "TextGroup", position: new SPoint(-130, -202), parent: this);
        }

        void DisableChildren()
        {
            cardInstance.FindChild("playerCard/badge").Disable();
            cardInstance.FindChild("playerCard/picture").Disable();
            cardInstance.FindChild("playerCard/redCard").Disable();
            cardInstance.FindChild("playerCard/yellowCard").Disable();
            cardInstance.FindChild("gloss").Disable();
        }
    }

    /// <summary>
    /// Turns discovered lobby peers into display rows for MatchMakingCard. It remembers the
    /// previous peer count so it can detect arrivals.
    /// </summary>
    public class MatchMakingCardVM : IDisposable
    {
        const int maxRows = 3;
        readonly string selectTranslation;
        Int32 currPeersAmount;

        public MatchMakingCardVM(IMatchMakingCardTranslations translations)
        {
            Rows = new List<RowVM>();
            selectTranslation = translations.Select.Text;
            SearchingText = translations.Searching.Text;
        }
        public MatchMakingCardVM() { }

        /// <summary>
        /// True after UpdatePeers when the new array is longer than the previous one; an equal or
        /// shrinking count sets it to false.
        /// </summary>
        public Boolean AddNewPlayer { get; private set; }
        public IList<RowVM> Rows { get; private set; }
        public String SearchingText { get; private set; }
        public String SelectText { get; private set; }

        public void Dispose()
        {
        }
        public void UpdatePeers(TTT.Multiplayer.LocalLobby.DiscoveredPeer[] peers)
        {
            Rows.Clear();

            // Example: counts 1 then 3 give true, and 3 then 3 give false. Because the count
            // starts at 0, the first call with any peers gives true.
            AddNewPlayer = currPeersAmount < peers.Length;
            currPeersAmount = peers.Length;

            // With no peers the prompt becomes an empty string, so the card shows no select text.
            SelectText = currPeersAmount > 0 ? selectTranslation : string.Empty;

            // Only the first maxRows peers, limited through Cap, become rows. For example, five
            // peers produce rows 0, 1 and 2, while AddNewPlayer above still compares the full
            // array length.
            for (int i = 0; i < peers.Length.Cap(maxRows); i++)
            {
                var peer = peers[i];
                Rows.Add(new RowVM(i, peer.Id, peer.Name));
            }
        }

        public class RowVM 
        {
            public RowVM(Int32 index, String id, String text)
            {
                Id = id; 
                Text = text;
                // The vertical offset grows by 81 per index: rows 0, 1 and 2 sit at y 0, 81 and
                // 162.
                Position = new SPoint(0, (Single)(index * 81));
            }    
            public String Id { get; private set; }
            public Point Position { get; private set; }
            public String Text { get; private set; }
        }
    }
}
