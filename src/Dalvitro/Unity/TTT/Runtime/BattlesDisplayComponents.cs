/*
 * Builds the view objects for the match event selection screen. MatchPlayerStats turns rating and
 * event counts into label text, a font and offsets. BatsDisplayManager renders a weapon mesh with
 * its own disabled camera into a render texture and shows that texture on a sprite panel,
 * redrawing only on Focus events while it rotates. MatchEventSelectionManager owns a versus board
 * with a player pane and an opponent pane, builds all its texts, sprites, the bat display and an
 * EventTip inside ValidateAssets, and later shows, hides, updates or disposes them. EventTip asks
 * its owner for a tip through a callback and shows whatever tip is passed back.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// This class builds the texts and font
    /// for the Rating and Event displays.
    /// </summary>
    public sealed class MatchPlayerStats {
        /// <summary>
        /// Set once in the constructor; picks the condensed font, the wider margin and the smaller
        /// offsets used by ValidRHorzPosition and ValidVPHorzPosition.
        /// </summary>
        private readonly Boolean IsLongText;

        public MatchPlayerStats(Int32 currentRating, Int32 stakedEvents, Int32 currentEvents) {
            // Clamped at zero, so a rating above the event count shows 0 rather than a negative
            // number; e.g. currentEvents 1500, currentRating 1000 gives 500.
            Int32 l_Earnings  = Math.Max(currentEvents - currentRating, 0);
            this.Stats        = "Current  R:";
            String l_Stats    = "{0:N0}";
            Object[] l_Format = { currentRating };
            // N0 adds group separators with no decimals using the current culture, so 1234567
            // becomes "1,234,567" under an English culture.
            this.Rating       = String.Format(l_Stats, l_Format);
            this.VPercent     = VPMeter.CalculateVPMeter(currentRating, stakedEvents, currentEvents);

            // Digit counts are taken from the raw integers, without separators; a negative rating
            // also counts its minus sign.
            Int32 l_RatingLength   = l_Earnings.ToString().Length;
            Int32 l_CurrentLength  = currentRating.ToString().Length;
            Int32 l_LongestLength  = (l_RatingLength > l_CurrentLength) ? l_RatingLength : l_CurrentLength;
            // True only from seven characters on: a rating of 1234567 (length 7) is long, while
            // 999999 (length 6) with earnings 0 (length 1) is not.
            this.IsLongText        = (l_LongestLength > 6);

            if (this.IsLongText) {
                this.StatsFont     = GameAssets.Fonts.Condensed(0.4f, null);
                this.RLabelMargin  = 220f;
            } else {
                this.StatsFont     = GameAssets.Fonts.Regular(0.4f, null);
                this.RLabelMargin  = 214f;
            }

            // The second line is added only when stakedEvents is below currentEvents; Stats and
            // Rating then both gain one line, so the label and value columns stay aligned line for
            // line.
            if (stakedEvents < currentEvents) {
                this.Stats        += "\nNew  Event  In:";
                String l_Ev       = "{0:N0}";
                Object[] l_EvValue = { l_Earnings };
                // Example: rating 1000, staked 2, current 1500 gives Rating "1,000\n500" next to
                // "Current  R:\nNew  Event  In:".
                this.Rating       += "\n" + String.Format(l_Ev, l_EvValue);
            }
        }

        public TextFont StatsFont   { get; private set; }
        public String Stats         { get; private set; }
        public String Rating        { get; private set; }
        public Single VPercent      { get; private set; }
        public Single RLabelMargin  { get; private set; }

        /// <summary>
        /// Moves the given position left by 14 for long text or 20 otherwise, each value passed
        /// through WithXResFactor twice before subtracting.
        /// </summary>
        public Single ValidRHorzPosition(Single horzPos) {
            if (this.IsLongText) {
                return horzPos - (Single)14f.WithXResFactor().WithXResFactor();
            }

            return horzPos - (Single)20f.WithXResFactor().WithXResFactor();
        }

        /// <summary>
        /// Mirrors from the right: returns the scaled 800 (long text) or 796 minus the given
        /// position, so a larger input gives a smaller result.
        /// </summary>
        public Single ValidVPHorzPosition(Single horzPos) {
            if (this.IsLongText) {
                return (Single)800f.WithXResFactor().WithXResFactor() - horzPos;
            }

            return (Single)796f.WithXResFactor().WithXResFactor() - horzPos;
        }
    }

    /// <summary>
    /// Owns a render texture, the material that shows it, the bat mesh node and the camera that
    /// draws it; all four are released together in Dispose.
    /// </summary>
    public sealed class BatsDisplayManager : IDisposable {
        private readonly UMeshNode  _batNode;
        private readonly Material   _rtMaterial;
        private readonly JMCamera   _gameCamera;
        private readonly Texture2D _background;
        private readonly RenderTexture _renderTexture;
        /// <summary>
        /// Guards Dispose so a second call does nothing and does not destroy Unity objects twice.
        /// </summary>
        private Boolean    _isDisposed;
        /// <summary>
        /// Tracks whether the tween runs and the Focus handler is attached, so Start and Stop each
        /// change the subscription at most once.
        /// </summary>
        private Boolean    _isRotating;

        public BatsDisplayManager(Int32 weaponID, QNode parent, QPosition localPos, QGeometry aSize,
                                    Nullable<Quaternion> rotation = null,  UInt16 userTag = 0, RenderMask authoringMask = null) {
            // Texture size is the panel size truncated to whole pixels, with a 24-bit depth buffer
            // so the camera can depth-test the mesh.
            this._renderTexture       = new RenderTexture((Int32)aSize.Width, (Int32)aSize.Height, 24, RenderTextureFormat.ARGB32);
            this._background          = TextureFactory.Solid(Color.clear);
            // The material shows the render texture; it is created here and destroyed in Dispose.
            this._rtMaterial          = new Material(GameAssets.Shaders.Unlit);
            this._rtMaterial.mainTexture    = this._renderTexture;
            this._batNode       = BuildBatNode(weaponID, userTag, rotation, authoringMask);
            // The camera draws into the same texture the material shows, so what it renders
            // appears on the panel built next.
            this._gameCamera    = BuildBatCamera(this._renderTexture, authoringMask);
            AttachPanel(parent, this._rtMaterial, aSize, localPos);
        }

        /// <summary>
        /// Places the mesh 1.2 units along local z at 0.85 scale; a null rotation passes
        /// default(Quaternion) through GetValueOrDefault.
        /// </summary>
        private static UMeshNode BuildBatNode(Int32 weaponID, UInt16 userTag = 0, Nullable<Quaternion> rotation = null, RenderMask authoringMask = null) {

            UMeshNode l_node = new UMeshNode(weaponID, userTag, new Vector3(0, 0, 1.2f), "Bat", null, null) {
                                    AuthoringMask = authoringMask ?? NamedMask.Unit,
                                    LocalScale    = new Vector3(0.85f, 0.85f, 0.85f),
                                    LocalRotation = rotation.GetValueOrDefault() };

            return l_node;
        }

        /// <summary>
        /// The camera is created disabled, so it never renders on its own; OnFocus calls Render on
        /// it explicitly.
        /// </summary>
        private static JMCamera BuildBatCamera(RenderTexture renderTexture, RenderMask authoringMask = null) {
            var l_gameCmd           = new JMCamera("BatCamera") {
                                        NearPlane = 100f,
                                        FarPlane  = 50f,
                                        ClipPlane = 0.1f,
                                        Sensitivity = 2f,
                                        #pragma warning disable 612, 618
                                        Unity = { camera = { isOrthoGraphic = false,
                                                             clearFlags     = CameraClearFlags.Depth,
                                                             cullingMask    = new ULayerMask(authoringMask ?? NamedMask.Unit).Value,
                                                             targetTexture  = renderTexture,
                                                             enabled        = false
                                                           }
                                                }
                                        #pragma warning restore 612, 618
                                    };
            return l_gameCmd;
        }

        /// <summary>
        /// The created sprite node is not stored in a field; it is reached only through parent.
        /// </summary>
        private static void AttachPanel(QNode parent, Material panelMaterial, QGeometry aSize, QPosition localPos){
            SpriteNode.Create(panelMaterial, aSize, null, "RenderPanel", localPos, null, null, false, 3f,
                              parent, 1f, NodeOrientation.Upright, 1f);
        }

        public void Dispose() {
            if (this._isDisposed) {
                return;
            }
            this._isDisposed       = true;
            // Unsubscribing first stops OnFocus from rendering into a texture that is about to be
            // released.
            EventHub.Shared.Focus -= this.OnFocus;
            UnityAPI.Destroy(this._rtMaterial);
            this._gameCamera.TryDispose();
            this._batNode.TryDispose();
            UnityAPI.Destroy(this._background);
            // Clears the active render target before Release, so the texture is not bound when it
            // is freed.
            RenderTexture.active = null;
            this._renderTexture.DiscardContents();
            this._renderTexture.Release();
            UnityAPI.Destroy(this._renderTexture);
        }

        /// <summary>
        /// Subscribes OnFocus and starts a linear ping-pong rotation tween on the bat node; a
        /// repeated call returns early so the handler is never attached twice.
        /// </summary>
        public void StartRotate() {
            if (this._isRotating) {
                return;
            }
            this._isRotating      = true;
            EventHub.Shared.Focus += this.OnFocus;
            NodeTween.RotateBy(this._batNode, null, 200f, null, iTween.EaseType.linear, iTween.LoopType.pingPong,
                               Space.Self, 0f, -28800f, 180f, null);
        }

        /// <summary>
        /// Undoes StartRotate: removes the Focus handler and stops the tween on the bat node; does
        /// nothing when not rotating.
        /// </summary>
        public void StopRotate() {
            if (this._isRotating == false) {
                return;
            }
            this._isRotating      = false;
            EventHub.Shared.Focus -= this.OnFocus;
            NodeTween.Stop(this._batNode, true);
        }

        /// <summary>
        /// Swaps the shown mesh for another weapon ID on the existing node; the texture is redrawn
        /// only on the next Focus event.
        /// </summary>
        public void ShowBatID(Int32 weaponID) {
            this._batNode.ShowPoolObject(weaponID);
        }

        /// <summary>
        /// Passes the user tag to the existing node instead of building a new one.
        /// </summary>
        public void ChangeBatMesh(UInt16 userTag) {
            this._batNode.SetUserTag(userTag);
        }

        /// <summary>
        /// Redraws the texture once: drop old contents, fill with the transparent background, then
        /// render the camera's view on top.
        /// </summary>
        private void OnFocus() {
            this._renderTexture.DiscardContents();
            Graphics.Blit(this._background, this._renderTexture);
            this._gameCamera.Unity.camera.Render();
        }
    }

    /// <summary>
    /// This class is responsible for handling the display 
    /// of the Event selection and its details
    /// </summary>
    public sealed class MatchEventSelectionManager : IDisposable {
        /// <summary>
        /// Read again by UpdateViews and UpdateCurrentBat, so changes made to it after
        /// ValidateAssets show up through those calls.
        /// </summary>
        private readonly MatchEventDetails   _details;
        private readonly Action              _onSelectAction;
        /// <summary>
        /// Four slots each, filled in StarredText for the four skill and stamina columns.
        /// </summary>
        private readonly SpriteNode[]        _stars;
        private readonly SpriteNode[]        _staminavals;
        private          TextMeshComponent   _batTitle;
        private          SpriteNode          _foeFlag;
        private          SpriteSheet         _flagSheet;
        private          QNode               _panel;
        private          QNode               _selectionPane;
        private          SpriteSheet         _buttonSheet;
        private          QNode               _opponentPane;
        private          BatsDisplayManager  _bDisplayMngr;
        private          QNode               _batPanels;

        /// <summary>
        /// Only stores inputs and allocates the arrays; no scene objects exist until ValidateAssets
        /// runs, and BatPanel must be set before that call because it becomes the parent.
        /// </summary>
        public MatchEventSelectionManager(MatchEventDetails details, Action onSelect, Action tipAction) {
            this._details       = details;
            this._onSelectAction = onSelect;
            this._stars         = new SpriteNode[4];
            this._staminavals   = new SpriteNode[4];
            this.TipManager     = new EventTip(tipAction);
        }

        public QNode BatPanel   { get; set; }

        public EventTip TipManager { get; private set; }

        /// <summary>
        /// Right-anchored at a negative x like the other player-pane texts, so they grow leftwards
        /// from the pane's centre.
        /// </summary>
        private static TextMeshComponent
        BatTitle( QNode parent, String batName) {

            return TextMeshComponent.CreateComponent("BatName", batName,
                                                     GameAssets.Fonts.BoldOblique(0.6f, Palette.Blue),
                                                     Color.white,
                                                     parent,
                                                     DesignPosition.ToScreen(new DesignPosition(-38f, 139f)),
                                                     2f, null,
                                                     TextAnchor.UpperRight,
                                                     TextAlignment.Right,
                                                     10f, 1f, null,
                                                     default(CCText.BoundingMode));
        }

        /// <summary>
        /// The button is scaled to 70% after creation; a click plays the button sound, then runs
        /// the action passed in, which is the onSelect callback from the constructor.
        /// </summary>
        private static void
        ChangeBatBtn(QNode parent, SpriteSheet btnGrp, Action changeTask) {

            SpriteNode l_changeBatBtn = SpriteNode.Create(btnGrp.Material, ButtonFrames.ChangeBat, null, "ChangeBat",
                                                          DesignPosition.ToScreen(new DesignPosition(-400f, 0f)),
                                                          null, 2f, parent, 1f, NodeOrientation.Default, 1f);
            l_changeBatBtn.LocalScale *= 0.7f;
            l_changeBatBtn.OnClick(() => {
                Sounds.Instance.ButtonClick().Play(0f);
                changeTask();
            });
        }

        private static void DetailText(QNode parent, String batDetails) {
            TextMeshComponent.CreateComponent("MatchDetails", batDetails,
                                              GameAssets.Fonts.TransformerThin(0.4f, Palette.Blue),
                                              Color.white,
                                              parent,
                                              DesignPosition.ToScreen(new DesignPosition(-56f, 68f)),
                                              2f, null,
                                              TextAnchor.UpperRight,
                                              TextAlignment.Right,
                                              10f, 1f, null,
                                              default(CCText.BoundingMode));
        }

        /// <summary>
        /// Left-anchored at a positive x like the other opponent texts, so they grow rightwards,
        /// mirroring the player side.
        /// </summary>
        private static void OpponenentBlurb(QNode parent, String opponentBlurb) {
            TextMeshComponent.CreateComponent("OpponenentBlurb", opponentBlurb,
                                              GameAssets.Fonts.Small,
                                              Color.white,
                                              parent,
                                              DesignPosition.ToScreen(new DesignPosition(41f, 140f)),
                                              2f, null,
                                              TextAnchor.UpperLeft,
                                              TextAlignment.Left,
                                              14f, 0.81f, null,
                                              default(CCText.BoundingMode));
        }

        private static void OpponenentName(QNode parent, String opponentName) {
            TextMeshComponent.CreateComponent("OpponenentName", opponentName,
                                              GameAssets.Fonts.BoldOblique(0.6f, Palette.Red),
                                              Color.white,
                                              parent,
                                              DesignPosition.ToScreen(new DesignPosition(38f, 22f)),
                                              2f, null,
                                              TextAnchor.UpperLeft,
                                              TextAlignment.Left,
                                              10f, 1f, null,
                                              default(CCText.BoundingMode));
        }

        /// <summary>
        /// Builds the versus board, colors the renderers under LEFT blue and under RIGHT red on the
        /// EventsPanel layer, and returns the board.
        /// </summary>
        private static QNode BatPanels(QNode parent, out QNode leftPanel, out QNode rightPanel) {
            QNode l_node = GameAssets.Models.Boards.VersusBoard.CreateNode(null, null, null, null, null, null, null, false);

            l_node.ParentNode    = parent;
            // Orients the board model to face the camera; the scale and x-offset below are each
            // passed through WithXResFactor twice.
            l_node.LocalRotation = Quaternion.Euler(270, 180, 0);
            l_node.LocalScale    = new Vector3((Single)0.5f.WithXResFactor().WithXResFactor(),
                                               (Single)0.5f.WithXResFactor().WithXResFactor(),
                                               (Single)0.5f.WithXResFactor().WithXResFactor());
            l_node.LocalPosition = new Vector3(-(Single)20f.WithXResFactor().WithXResFactor(), 0, 0);
            // Expects the model to contain children named LEFT and RIGHT; their renderers are
            // recolored below.
            QNode l_leftChild    = NodeUtility.FindChild(l_node, "LEFT");
            QNode l_rightChild   = NodeUtility.FindChild(l_node, "RIGHT");

            Renderer[] l_leftArray  = l_leftChild.Unity.GetComponentsInChildren<Renderer>();
            BundleEnumerableExtensions.ForEach(l_leftArray, (Renderer child) => {
                                                                child.material         = BluePanelMaterial.Material;
                                                                child.gameObject.layer = RenderMask.LayerOf(GameLayer.EventsPanel);
                                                            });
            Renderer[] l_rightArray = l_rightChild.Unity.GetComponentsInChildren<Renderer>();
            BundleEnumerableExtensions.ForEach(l_rightArray, (Renderer child) => {
                                                                 child.material         = RedPanelMaterial.Material;
                                                                 child.gameObject.layer = RenderMask.LayerOf(GameLayer.EventsPanel);
                                                             });

            // Both panes are empty plane nodes parented to parent, not to the board, so moving or
            // disposing the board does not move them.
            leftPanel            = new UPlaneNode("Left", null, null, parent, null, 0f);
            rightPanel           = new UPlaneNode("Right", null, null, parent, null, 0f);

            return l_node;
        }

        private static void PlayerName(QNode parent, String playerName) {
            TextMeshComponent.CreateComponent("PlayerName", playerName,
                                              GameAssets.Fonts.BoldOblique(0.6f, Palette.Blue),
                                              Color.white,
                                              parent,
                                              DesignPosition.ToScreen(new DesignPosition(-38f, 22f)),
                                              2f, null,
                                              TextAnchor.UpperRight,
                                              TextAlignment.Right,
                                              10f, 1f, null,
                                              default(CCText.BoundingMode));
        }

        /// <summary>
        /// Static caption placed between the player name and the bat title; its text never changes.
        /// </summary>
        private static void PlayerStrap(QNode parent) {
            TextMeshComponent.CreateComponent("PlayerStrap", "armed with",
                                              GameAssets.Fonts.TransformerThin(0.4f, Palette.Blue),
                                              Color.white,
                                              parent,
                                              DesignPosition.ToScreen(new DesignPosition(-56f, 116f)),
                                              2f, null,
                                              TextAnchor.UpperRight,
                                              TextAlignment.Right,
                                              10f, 1f, null,
                                              default(CCText.BoundingMode));
        }

        private static void VsSign(QNode parent, SpriteSheet btnGrp) {
            SpriteNode.Create(btnGrp.Material, ButtonFrames.Versus, null, "VS",
                              DesignPosition.ToScreen(new DesignPosition(327f, 60f)),
                              null, 2f, parent, 1f, NodeOrientation.Default, 1f);
        }

        /// <summary>
        /// Stops the rotation, then deactivates every active transform under _panel, the panel
        /// itself included; needs ValidateAssets to have run first.
        /// </summary>
        public void HideEventViews() {
            this._bDisplayMngr.StopRotate();
            foreach (Transform child in this._panel.Unity.GetComponentsInChildren<Transform>()) {
                child.gameObject.active = false;
            }
        }

        /// <summary>
        /// Releases the flag sheet through SharedResource rather than disposing it, and disposes
        /// _panel last after its child nodes.
        /// </summary>
        public void Dispose() {
            this._stars.ForEach(v => {v.TryDispose();});
            this._staminavals.ForEach(v => {v.TryDispose();});
            this._foeFlag.TryDispose();
            SharedResource.Release<SpriteSheet>(this._flagSheet);
            this._bDisplayMngr.TryDispose();
            this._buttonSheet.TryDispose();
            this._selectionPane.TryDispose();
            this._opponentPane.TryDispose();
            this._batPanels.TryDispose();
            this._panel.TryDispose();
        }

        /// <summary>
        /// Passes true so inactive objects are found too, which lets it undo HideEventViews;
        /// rotation restarts so the bat redraws on Focus.
        /// </summary>
        public void ShowEventViews() {
            this._bDisplayMngr.StartRotate();
            foreach (Transform child in this._panel.Unity.GetComponentsInChildren<Transform>(true)) {
                child.gameObject.active = true;
            }
        }

        /// <summary>
        /// Creates every scene object of the view; the order matters because later steps use
        /// earlier results.
        /// </summary>
        public void ValidateAssets() {
            // The button sheet comes first; the VS sign, attribute stars and change-bat button all
            // draw from its material.
            this._buttonSheet = new SpriteSheetBuilder(GameAssets.Shaders.Transparent, GameAssets.Textures.Battle.Buttons, null).Build();
            this._panel = new UPlaneNode("MatchEventDescriptionView", null,
                                         new QPosition(-(Single)4f.WithXResFactor().WithXResFactor(), 0f),
                                         this.BatPanel, null, 0f);
            // Each build places the panel at a random height offset drawn from 15 to 30 and scaled
            // by WithYResFactor twice.
            this._panel.VerticalOffset = (Single)((Single)RandomExtender.RandomBetweenXandY<Int32>(15, 30)).WithYResFactor().WithYResFactor();
            // The out arguments fill _selectionPane and _opponentPane, which every text call below
            // uses as parent.
            this._batPanels = MatchEventSelectionManager.BatPanels(this._panel, out this._selectionPane, out this._opponentPane);
            // Both panes share one position; player texts are right-anchored and opponent texts
            // left-anchored, so they meet at this centre.
            this._selectionPane.LocalPosition = DesignPosition.ToScreen(new DesignPosition(372f, 0f));
            this._opponentPane.LocalPosition  = DesignPosition.ToScreen(new DesignPosition(372f, 0f));
            // The flag sheet has to exist before StarredText, which takes the flag sprite's
            // material from it.
            this._flagSheet = new SpriteSheetBuilder(GameAssets.Shaders.Unlit, GameAssets.Textures.Battle.Flag(this._details.FoeFlag), null).Build();
            MatchEventSelectionManager.VsSign(this._panel, this._buttonSheet);
            this.StarredText(this._buttonSheet);
            MatchEventSelectionManager.PlayerName(this._selectionPane, this._details.PlayerName);
            MatchEventSelectionManager.DetailText(this._selectionPane, this._details.EventDetails);
            MatchEventSelectionManager.PlayerStrap(this._selectionPane);
            this._batTitle = MatchEventSelectionManager.BatTitle(this._selectionPane, this._details.BatName);
            MatchEventSelectionManager.ChangeBatBtn(this._selectionPane, this._buttonSheet, this._onSelectAction);
            MatchEventSelectionManager.OpponenentName(this._opponentPane, this._details.FoeName);
            MatchEventSelectionManager.OpponenentBlurb(this._opponentPane, this._details.FoeBlurb);
            // Builds the tip box under the panel; Build also makes the first tip request.
            this.TipManager.Build(this._panel);
            this._bDisplayMngr = new BatsDisplayManager(this._details.PlayerWeaponID, this._selectionPane,
                                                        DesignPosition.ToScreen(new DesignPosition(-293f, 122f)),
                                                        DesignSize.ToScreen(new DesignSize(140f, 160f)),
                                                        null, this._details.BatUserTag, null);
            // Runs last so the layer is applied to all nodes created above, the bat display panel
            // included.
            NodeUtility.SetLayer(this._panel, RenderLayers.Menu.EventSelection);
        }

        /// <summary>
        /// Refreshes the title text and the shown weapon from _details without rebuilding the view.
        /// </summary>
        public void UpdateViews() {
            this._batTitle.MeshValue = this._details.BatName;
            this._bDisplayMngr.ShowBatID(this._details.PlayerWeaponID);
        }

        public void UpdateCurrentBat() {
            this._bDisplayMngr.ChangeBatMesh(this._details.BatUserTag);
        }

        /// <summary>
        /// Groups the attribute art, star rows and flag under one node scaled to 82%, so the whole
        /// block resizes together.
        /// </summary>
        private void StarredText(SpriteSheet sheet) {
            UPlaneNode l_group = new UPlaneNode("ScaledGroup", null, null, this._opponentPane, null, 0f);
            l_group.LocalPosition = DesignPosition.ToScreen(new DesignPosition(-223f, -3f));
            l_group.LocalScale    = new Vector3(0.82f, 0.82f, 0f);

            SpriteNode.Create(sheet.Material, ButtonFrames.Attributes, null, "Attributes",
                              DesignPosition.ToScreen(new DesignPosition(340f, 100f)),
                              null, 2f, l_group, 1f, NodeOrientation.Default, 1f);

            // Reads indexes 0 to 3 of SkillStars and StaminaStars, so each needs at least four
            // entries; columns sit at x = 468 + 36·i, i.e. 468, 504, 540 and 576.
            for (Int32 i = 0; i < 4; i++) {
                this._stars[i] = SpriteNode.Create(sheet.Material, this._details.SkillStars[i], null, "SkillStar" + i,
                                                   DesignPosition.ToScreen(new DesignPosition(468 + i * 36, 96f)),
                                                   null, 2f, l_group, 1f, NodeOrientation.Default, 1f);

                this._staminavals[i] = SpriteNode.Create(sheet.Material, this._details.StaminaStars[i], null, "StaminaStar" + i,
                                                         DesignPosition.ToScreen(new DesignPosition(468 + i * 36, 128f)),
                                                         null, 2f, l_group, 1f, NodeOrientation.Default, 1f);
            }

            // The flag follows the last column at x 636 and uses the flag sheet's material, not
            // the button sheet.
            this._foeFlag = SpriteNode.Create(this._flagSheet.Material, FlagFrames.Default, null, "Flag",
                                              DesignPosition.ToScreen(new DesignPosition(636f, 96f)),
                                              null, 2f, l_group, 1f, NodeOrientation.Default, 0.898f);
        }

        /// <summary>
        /// Shows the quick tips box and its text.
        /// </summary>
        public sealed class EventTip : IDisposable {
            /// <summary>
            /// Called after Build and on each "next" click; the owner answers by passing a tip to
            /// ShowTip.
            /// </summary>
            private readonly Action            _tipRequest;
            private          TextMeshComponent _text;
            private          FramedBox         _box;

            public EventTip(Action tipRequest) {
                this._tipRequest = tipRequest;
            }

            /// <summary>
            /// Only the box is disposed; the title, text and "next" label are created as its
            /// children.
            /// </summary>
            public void Dispose() {
                this._box.TryDispose();
            }

            /// <summary>
            /// Builds the framed box, title, empty text area and "next" link, then requests the
            /// first tip; ShowTip must not be called before this, since _text is set here.
            /// </summary>
            public void Build(QNode parent) {
                this._box = FramedBox.Create(DesignPosition.ToScreen(new DesignPosition(-20f, 216f)), 23, 4, parent, "QuickTips", 1f);

                StyledLabel.Create("Title", "quick tips", GameAssets.Fonts.Buttons.Title,
                                   DesignPosition.ToScreen(new DesignPosition(23f, 18f)),
                                   this._box, 2f, 1f, NodeOrientation.Default);

                // Starts empty and is filled only through ShowTip, after the request made at the
                // end of Build.
                this._text = TextMeshComponent.CreateComponent("Text", String.Empty,
                                                               GameAssets.Fonts.Small,
                                                               null,
                                                               this._box,
                                                               DesignPosition.ToScreen(new DesignPosition(238f, 30f)),
                                                               2f, null,
                                                               TextAnchor.UpperLeft,
                                                               TextAlignment.Left,
                                                               17.8f, 0.9f, null,
                                                               default(CCText.BoundingMode));

                StyledLabel.Create("Next", "next", GameAssets.Fonts.Buttons.Link,
                                   DesignPosition.ToScreen(new DesignPosition(695f, 54f)),
                                   this._box, 2f, 1f, NodeOrientation.Default).OnClick(this.OnNext);

                this._tipRequest();
            }

            /// <summary>
            /// Newlines are replaced by spaces so the tip wraps as one paragraph in the text area.
            /// </summary>
            public void ShowTip(QuickTip tip) {
                this._text.MeshValue = tip.Text.Replace("\n", " ");
            }

            /// <summary>
            /// Plays a page-turn sound, then asks for the next tip through the same request
            /// callback used by Build.
            /// </summary>
            private void OnNext() {
                Sounds.Instance.PageTurn().Play(0f);
                this._tipRequest();
            }
        }
    }
}
