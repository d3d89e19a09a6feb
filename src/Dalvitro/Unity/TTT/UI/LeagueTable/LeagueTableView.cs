/*
 * Builds and animates the league table overlay shown between career matches, with a standings or
 * group-stage layout chosen by the view model. The presenter first calls one of the Prepare
 * methods, which fills the view model, builds the overlay and creates the right-hand button;
 * Display then slides the overlay in from the right. Hide or HideLeftwards slide it out again.
 * While shown, the back button and quit panel route to the presenter, and the bat selector can
 * temporarily push the overlay off screen and bring it back. All scene objects created here are
 * released in OnDispose.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.LeagueTable;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Instance = Dalvitro.Unity.Widgets.Instance;
using EaseType = iTween.EaseType;
using ILeagueTableTranslations = Dalvitro.Unity.TTT.UI.Translations.Screens.ILeagueTableTranslations;

namespace Dalvitro.Unity.TTT.UI.LeagueTable
{
    public class LeagueTableView : View<LeagueTablePresenter>, Dalvitro.Unity.TTT.Interfaces.Ui.ILeagueTable, IRestartMatches, ILeagueTablePresentable
    {
        /// <summary>
        /// Supplies every title and column-header string; only the text of each entry is read.
        /// </summary>
        private readonly ILeagueTableTranslations translations;
        /// <summary>
        /// Source of layout values (panel and table Y, tile height), row data and the kind of
        /// table. PrepareForNextMatch writes the next match's player names into it.
        /// </summary>
        private readonly LeagueTableVM vm;
        private BatSelectorLoader batSelectorLoader;
        /// <summary>
        /// Set by the Display methods and cleared by the Hide methods; SaveGameState reads it to
        /// decide whether the table must be restored.
        /// </summary>
        private bool displaying;
        /// <summary>
        /// Root that every other scene object here hangs from, so moving it moves the whole table.
        /// </summary>
        private OverlayGroup instance;
        private CompoundGraphic leagueTable;
        private IMaterialis material;
        private IInstance panel;
        /// <summary>
        /// Created once in OnPrepare and wired to OnRequestedQuit, the same handler as the back
        /// button.
        /// </summary>
        private ClearPanel quitPanel;
        /// <summary>
        /// Play or Continue button. It is assigned only in LoadResourcesForNextMatch or
        /// LoadResourcesForSummary, so one of those must run before OnDisplay, AnimateOut,
        /// ClearScreen or RestoreScreen use it.
        /// </summary>
        private ClearPanel rightPanel;
        private RowView[] rows;

        public LeagueTableView(LeagueTableVM vm, LeagueTablePresenter presenter, ILeagueTableTranslations translations) : base(presenter)
        {
            this.vm = vm;
            this.translations = translations;

            // Gives the presenter its back-reference before any callback can reach it.
            presenter.View = this;

            // The hardware back button behaves like the quit panel; AnimateOut deregisters it.
            RegisterBackButtonAction(OnRequestedQuit);
        }

        private static IInstance CreateBlackPanel(IInstance parent, int y, int tilesHigh)
        {
            return Panel.CreateBlack(
                new SPoint(14, y),
                26,
                tilesHigh,
                parent
                );
        }

        private static ClearPanel CreateContinuePanel(Action onClick)
        {
            return ClearPanel.CreateContinue(onClick, (PY)(80));
        }

        private static CompoundGraphic CreateLeagueTableMesh(Instance parent, IMaterialis material, int y)
        {
            // Loads the table mesh with the shared atlas material, placed 46 units across and at
            // the caller's Y.
            var compoundGraphic = CompoundGraphic.Create("LeagueTable", Assets.Models.Career.LeagueTable, material, parent, new SPoint(46, y));

            // The mesh is turned 180 degrees about Z. Row positions and the edging offsets in
            // OnPrepare are set in this rotated space.
            compoundGraphic.SetRotationZ(180);

            return compoundGraphic;
        }

        private static ClearPanel CreatePlayPanel(Action onClick)
        {
            return ClearPanel.CreatePlay(onClick, (PY)(80));
        }

        private static ClearPanel CreateQuitPanel(Action onClick)
        {
            return ClearPanel.CreateQuit(onClick, (PY)(80));
        }

        /// <summary>
        /// Clones the row template once per model entry. Each row is 78 units below the previous
        /// one: row 0 at 0, row 3 at -234.
        /// </summary>
        private static RowView[] CreateRows(Instance leagueTable, LeagueTableVM.RowViewModel[] model)
        {
            // There is a single highlighter child. It is handed to the highlighted row; if more
            // than one row is flagged, the later row ends up as its parent.
            var highlighter = leagueTable.FindChild("Highlighter");
            var rows = leagueTable.FindChild("Rows");
            var template = rows.FindChild("RowTemplate");

            var views = new RowView[model.Length];

            for (var i = 0; i < model.Length; i++)
            {
                views[i] = new RowView(template, rows, model[i], i*-78);

                if (model[i].IsHighlighted)
                {
                    views[i].Highlighter = highlighter;
                }
            }

            // The template has been copied into every row, so it is removed to keep it from
            // showing as an extra blank row.
            template.DisposeIfNotNull();

            return views;
        }

        /// <summary>
        /// Exits upward: the overlay slides to YScreen.height over 0.5 s while both panels drop
        /// away. onComplete fires when the move ends.
        /// </summary>
        public void AnimateOut(Action onComplete)
        {
            // Back presses are ignored from here on, so a quit cannot start during the exit.
            DeregisterBackButtonAction();

            quitPanel.AnimateOutDownwards();
            rightPanel.AnimateOutDownwards();

            instance.MoveTo(y: YScreen.height, time: 0.5f, easeType: EaseType.easeInQuad, onComplete: onComplete);

            Effects.OptionsOverlayClose().Play();
        }

        /// <summary>
        /// DisplayNextMatch and DisplaySummary differ only in the content prepared beforehand; both
        /// mark the table as shown and display it.
        /// </summary>
        public void DisplayNextMatch(Action oc)
        {
            displaying = true;

            Display(oc);
        }

        public void DisplaySummary(Action oc)
        {
            displaying = true;

            Display(oc);
        }

        /// <summary>
        /// Clearing the flag makes SaveGameState return null, so a saved game will not reopen the
        /// table.
        /// </summary>
        public void Hide(Action oc)
        {
            displaying = false;

            AnimateOut(oc);
        }

        public void HideLeftwards(Action oc)
        {
            displaying = false;

            AnimateOutLeftwards(oc);
        }

        /// <summary>
        /// Stores both players' long names in the view model and builds the overlay with a Play
        /// button. The callback waits 0.1 s before firing.
        /// </summary>
        public void PrepareForNextMatch(LeagueMatch match, Action oc)
        {
            vm.NextMatchPlayer1 = match.Player1.LongName;
            vm.NextMatchPlayer2 = match.Player2.LongName;

            LoadResourcesForNextMatch();
            Wait.For(0.1f).Then(oc);
        }

        public void PrepareForSummary(Action oc)
        {
            LoadResourcesForSummary();

            Wait.For(0.1f).Then(oc);
        }

        /// <summary>
        /// Returns the table type only while it is displayed. For example, after DisplaySummary it
        /// returns vm.Type; after Hide it returns null.
        /// </summary>
        public int? SaveGameState()
        {
            return displaying ? (int?)vm.Type : null;
        }

        /// <summary>
        /// The overlay starts off screen to the right at X = YScreen.width (set in OnPrepare) and
        /// slides to 0 over 0.4 s. oc is delayed by the same 0.4 s, so it runs once the slide ends.
        /// </summary>
        protected override void OnDisplay(Action oc)
        {
            instance.MoveTo(x: (PX)(0), time: 0.4f, easeType: EaseType.easeOutQuad);

            quitPanel.AnimateIn(0, 0.4f);
            rightPanel.AnimateIn(0, 0.4f);

            Effects.OptionsOverlayOpen().Play();

            Wait.For(0.4f).Then(oc);
        }

        /// <summary>
        /// Rows go first because each releases its own labels, flag material and highlighter. The
        /// shared material and the root follow the children that use them.
        /// </summary>
        protected override void OnDispose()
        {
            rows.ForEach(r => r.DisposeIfNotNull());

            panel.DisposeIfNotNull();
            leagueTable.DisposeIfNotNull();
            quitPanel.DisposeIfNotNull();
            rightPanel.DisposeIfNotNull();

            instance.DisposeIfNotNull();
            material.DisposeIfNotNull();
            batSelectorLoader.DisposeIfNotNull();
        }

        protected override void OnPrepare()
        {
            instance = new OverlayGroup("LeagueTableView", null, new PPoint(0, 0));
            // One retained material for the table mesh, released in OnDispose.
            material = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.LeagueTableAtlas).Retain();

            // The black panel is also the parent of the column headers built next.
            panel = CreateBlackPanel(instance, vm.PanelY, vm.TilesHigh);

            leagueTable = CreateLeagueTableMesh(instance, material, vm.TableY);
            quitPanel = CreateQuitPanel(OnRequestedQuit);

            // The two layouts differ in header height (90 or 87) and in their title. The group
            // stage also stretches the table edging.
            if (vm.IsLeagueStandings)
            {
                CreatePWLFA(panel, 90);
                ConfigureDisplayForLeagueStanding(instance);
            }
            else
            {
                CreatePWLFA(panel, 87);
                ConfigureDisplayForGroupStage(leagueTable, instance);
            }

            // Rows are built after the layout is configured, reading children of the table mesh.
            rows = CreateRows(leagueTable, vm.Rows);

            // Lifts the edging in Z so it draws in front of the rows.
            leagueTable.FindChild("Edging").LocalZ = 10;

            leagueTable.FindChild("Edging/Middle/C").SetLocalPositionX(-488.6f);

            // Parks the overlay one screen width to the right, which is where OnDisplay slides it
            // in from.
            instance.X = YScreen.width;

            TickerUnity.Display(vm.TickerText);

            // The bat selector gets ClearScreen and RestoreScreen to move this overlay out of the
            // way and back. It also gets a lookup into the view model's last bats.
            batSelectorLoader = new BatSelectorLoader(ClearScreen, RestoreScreen, i => vm.LastBat(i));
        }

        /// <summary>
        /// Exits leftward to -YScreen.width over 0.5 s, unlike AnimateOut, which exits upward.
        /// </summary>
        private void AnimateOutLeftwards(Action onComplete)
        {
            quitPanel.AnimateOut();

            // Detaching the panels first lets them run their own exit animation instead of
            // travelling left with the overlay.
            rightPanel.Parent = null;
            quitPanel.Parent = null;

            rightPanel.AnimateOut();
            quitPanel.AnimateOut();

            instance.MoveTo(x: -YScreen.width, time: 0.5f, easeType: EaseType.easeInQuad, onComplete: onComplete);

            Effects.OptionsOverlayClose().Play();
        }

        /// <summary>
        /// Used by the bat selector. It slides the overlay up like AnimateOut, but leaves the back
        /// button registered.
        /// </summary>
        private void ClearScreen(Action oc)
        {
            quitPanel.AnimateOut();
            rightPanel.AnimateOut();

            instance.MoveTo(y: YScreen.height, time: 0.5f, easeType: EaseType.easeInQuad, onComplete: oc);

            Effects.OptionsOverlayClose().Play();
        }

        private void ConfigureDisplayForGroupStage(Instance leagueTable, Instance parent)
        {
            // Group-stage title, sized 88 and anchored top-center above the table.
            var sparkText = translations.GroupStage.Text;

            // Fast hack-ish execution to get the title into it's proper place with the proper size and distance from the bottom
            var titleLabel = Label.Create("Title", sparkText, Styles.TitleSilver, null, (SX)(88), parent, new SPoint(66, 213), width: (SX)(420), textAnchor: TextAnchor2.TopCenter, overflowX: TextOverflowX.Visible, padding: 8.666667f, strokeSize: (SX)(3.52f),
                zindex: 3 + Label.AddZIndexDebugValue(0.1f));

            // Moves the bottom edging down to -526 and stretches the side strips (W and C to 270,
            // E to 454) so the frame covers the taller group table.
            leagueTable.FindChild("Edging/Bottom").LocalY = -526;

            leagueTable.FindChild("Edging/Middle/W").SetLocalScaleY(270);
            leagueTable.FindChild("Edging/Middle/E").SetLocalScaleY(454);
            leagueTable.FindChild("Edging/Middle/C").SetLocalScaleY(270);
        }

        private void ConfigureDisplayForLeagueStanding(Instance parent)
        {
            var sparkText = translations.LeagueStandings.Text;

            // Fast hack-ish execution to get the title into it's proper place with the proper size and distance from the bottom
            var titleLabel = Label.Create("Title", sparkText, Styles.TitleSilver, null, (SX)(66), parent, new SPoint(44, 47), width: (SX)(440), textAnchor: TextAnchor2.BottomCenter, overflowX: TextOverflowX.Visible, leading: 14.666667f, tracking: (SX)(3.96f),
                zindex: 3 + Label.AddZIndexDebugValue(0.1f));
        }

        /// <summary>
        /// Adds the row of column headers under an OverlayGroup placed y units down inside parent.
        /// The headers are about 60 units apart, from x 530 to 836.
        /// </summary>
        private void CreatePWLFA(IInstance parent, float y)
        {
            var parentInstance = new OverlayGroup("PWLFAPts", null, new SPoint(0, y), parent, null, 0);

            // These could use the PointSize API but any increase in resolution could cause the results to vastly overflow
            var gamesPlayedTitleLabel = Label.Create("GamesPlayed", translations.GamesPlayed.Text, Styles.TitleSilver, null, (SX)(77), parentInstance, new SPoint(530, 40), width: (SX)(60), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible, padding: 7.5833335f, strokeSize: (SX)(3.0800002f),
                zindex: 4 + Label.AddZIndexDebugValue(0.1f));
            var winsTitleLabel = Label.Create("Wins", translations.Wins.Text, Styles.TitleSilver, null, (SX)(77), parentInstance, new SPoint(595, 40), width: (SX)(60), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible, padding: 7.5833335f, strokeSize: (SX)(3.0800002f),
                zindex: 4 + Label.AddZIndexDebugValue(0.1f));
            var lossesTitleLabel = Label.Create("Losses", translations.Losses.Text, Styles.TitleSilver, null, (SX)(77), parentInstance, new SPoint(655, 40), width: (SX)(60), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible, padding: 7.5833335f, strokeSize: (SX)(3.0800002f),
                zindex: 4 + Label.AddZIndexDebugValue(0.1f));

            var goalsForTitleLabel = Label.Create("GoalsScored", translations.GoalsScored.Text, Styles.TitleSilver, null, (SX)(77), parentInstance, new SPoint(712, 40), width: (SX)(60), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible, padding: 7.5833335f, strokeSize: (SX)(3.0800002f),
                zindex: 4 + Label.AddZIndexDebugValue(0.1f));

            var goalsAgainstTitleLabel = Label.Create("GoalsConceded", translations.GoalsConceded.Text, Styles.TitleSilver, null, (SX)(77), parentInstance, new SPoint(775, 40), width: (SX)(60), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible, padding: 7.5833335f, strokeSize: (SX)(3.0800002f),
                zindex: 4 + Label.AddZIndexDebugValue(0.1f));

            // The five headers are first built at size 77, and each may shrink to fit its 60-unit
            // width. Taking the minimum keeps their sizes equal: if the actual sizes were 77, 77,
            // 64, 77 and 70, all five become 64.
            var smallestFontSize = Math.Min(goalsAgainstTitleLabel.ActualSize,
                Math.Min(gamesPlayedTitleLabel.ActualSize,
                    Math.Min(winsTitleLabel.ActualSize,
                        Math.Min(lossesTitleLabel.ActualSize, goalsForTitleLabel.ActualSize))));

            goalsAgainstTitleLabel.FontSize = goalsForTitleLabel.FontSize =
                lossesTitleLabel.FontSize =
                    winsTitleLabel.FontSize = gamesPlayedTitleLabel.FontSize = smallestFontSize;

            // The points header is built afterwards at size 38, so the equalizing step does not
            // affect it.
            var pointsTitleLabel = Label.Create("pts", translations.Pts.Text, Styles.TitleSilver, null, (SX)(38), parentInstance, new SPoint(836, 40), width: (SX)(60), textAnchor: TextAnchor2.TopCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible, leading: 9.12f, tracking: (SX)(2.432f),
                zindex: 4 + Label.AddZIndexDebugValue(0.1f));
        }

        private void LoadResourcesForNextMatch()
        {
            Prepare();

            // Play disables input and hides the ticker before handing control to the presenter
            // with this view as the restart target.
            rightPanel = CreatePlayPanel(() =>
            {
                DisableInput();

                TickerUnity.Hide();

                presenter.OnPlayRequested(this);
            });
        }

        /// <summary>
        /// Same build as the next-match path, but with a Continue button that starts animating in
        /// at once.
        /// </summary>
        private void LoadResourcesForSummary()
        {
            Prepare();

            rightPanel = CreateContinuePanel(() =>
            {
                DisableInput();
                presenter.OnContinueRequested();
            });

            rightPanel.AnimateIn(0, 0.4f);
        }

        /// <summary>
        /// Shared by the back button and the quit panel. Input is disabled first so a second press
        /// cannot reach the presenter again.
        /// </summary>
        private void OnRequestedQuit()
        {
            DisableInput();

            presenter.OnQuitRequested();
        }

        /// <summary>
        /// Counterpart of ClearScreen. The overlay jumps to -YScreen.height and slides back to 0,
        /// returning from the opposite edge while the panels animate in.
        /// </summary>
        private void RestoreScreen(Action oc)
        {
            instance.Y = -YScreen.height;

            quitPanel.AnimateIn(0, 0.4f);
            rightPanel.AnimateIn(0, 0.4f);

            instance.MoveTo(y: (PY)(0), time: 0.5f, easeType: EaseType.easeOutQuad, onComplete: oc);
        }

        /// <summary>
        /// One table row cloned from the template, holding its own flag material and six metric
        /// labels plus a name label, all released in Dispose.
        /// </summary>
        private class RowView : IDisposable
        {
            private readonly IMaterialis flagMaterial;
            private readonly IInstance metricLabelA;
            private readonly IInstance metricLabelF;
            private readonly IInstance metricLabelL;
            private readonly IInstance metricLabelP;
            private readonly IInstance metricLabelW;
            private readonly IInstance metricLabelZ;
            private readonly IInstance nameLabel;
            private readonly IInstance row;
            private IInstance highlighter;

            public RowView(IHaveGameObject template, IInstance parent, LeagueTableVM.RowViewModel model,
                int y)
            {
                // Each row gets its own retained material built from the flag atlas at FlagIndex.
                flagMaterial =
                    new Materialis(Assets.Shaders.AlphaSelfIllum,
                        Assets.Textures.Atlases.Flag(model.FlagIndex)).Retain();

                // The clone's scale, rotation and position are reset so it sits in the Rows parent
                // at x 0, the given y and z 1.
                row =
                    new StandardInstance(UnityEngine.Object.Instantiate(template.GameObject)) {
                        Parent = parent,
                        LocalScale = new UnityEngine.Vector3(1, 1, 1),
                        LocalRotation =
                            new UnityEngine.Vector3(0, 0, 0).ToQuaternion(),
                        LocalPosition = new UnityEngine.Vector3(0, y, 1)
                    };


                // Every mesh renderer under Flag is given this row's flag material.
                row.FindChild("Flag")
                    .GameObject.GetComponentsInChildren<UnityEngine.MeshRenderer>().ForEach(mr =>
                        mr.material = flagMaterial.Material);

                var scaleMultiplier = Resolution.Switch(2, 2, 1);

                nameLabel = CreateNameLabel(row, model.Name, scaleMultiplier);

                // Metric columns step left from -1000: P, W, L, F, A and finally Z, which shows
                // Points.
                metricLabelP = CreateMetricLabel(row, "MetricLabelP", -1000, model.Played, scaleMultiplier);
                metricLabelW = CreateMetricLabel(row, "MetricLabelW", -1124, model.Won, scaleMultiplier);
                metricLabelL = CreateMetricLabel(row, "MetricLabelL", -1248, model.Lost, scaleMultiplier);
                metricLabelF = CreateMetricLabel(row, "MetricLabelF", -1362, model.For, scaleMultiplier);
                metricLabelA = CreateMetricLabel(row, "MetricLabelA", -1486, model.Against, scaleMultiplier);
                metricLabelZ = CreateMetricLabel(row, "MetricLabelZ", -1610, model.Points, scaleMultiplier);
            }

            /// <summary>
            /// Reparents the shared highlighter onto this row at a fixed offset behind it (z 5).
            /// </summary>
            public IInstance Highlighter
            {
                set
                {
                    highlighter = value;
                    highlighter.Parent = row;
                    highlighter.LocalPosition = new UnityEngine.Vector3(-8, -218, 5);
                }
            }

            /// <summary>
            /// The highlighter is disposed here too, because the setter made this row its owner.
            /// </summary>
            public void Dispose()
            {
                flagMaterial.DisposeIfNotNull();
                highlighter.DisposeIfNotNull();

                metricLabelP.DisposeIfNotNull();
                metricLabelW.DisposeIfNotNull();
                metricLabelL.DisposeIfNotNull();
                metricLabelF.DisposeIfNotNull();
                metricLabelA.DisposeIfNotNull();
                metricLabelZ.DisposeIfNotNull();

                nameLabel.DisposeIfNotNull();
                row.DisposeIfNotNull();
            }

            /// <summary>
            /// Builds a white, centered 50-size label 180 units wide at row height -270.
            /// </summary>
            private static IInstance CreateMetricLabel(IInstance parent, string name, float x, string value, int scaleMultiplier)
            {
                var label = Label.Create(name, value, null, Assets.Fonts.CooperBlackBt, 50,
                    parent, new Point(x, -270),
                    zindex: 2 + Label.AddZIndexDebugValue(0.1f), overflowX: TextOverflowX.Visible,
                    color: UnityEngine.Color.white, alignment: TextAlignment2.Center,
                    textAnchor: TextAnchor2.MiddleCenter, tracking: (SX)(2), width: (SX)(180));
                // Turned 180 degrees about Y and scale reset to one, to face the same way as the
                // rotated table mesh.
                label.SetLocalRotation(0, 180, 0);
                label.LocalScale = UnityEngine.Vector3.one;
                return label;
            }

            /// <summary>
            /// Builds a left-aligned, bottom-left-anchored name label 700 units wide at x -184,
            /// with the same 180-degree Y turn as the metric labels.
            /// </summary>
            private static IInstance CreateNameLabel(IInstance parent, string playerName, int scaleMultiplier)
            {
                var label = Label.Create("NameLabel", playerName, null, Assets.Fonts.CooperBlackBt, 50,
                    parent, new Point(-184, -275),
                    zindex: 2 + Label.AddZIndexDebugValue(0.1f), overflowX: TextOverflowX.Visible,
                    color: UnityEngine.Color.white, alignment: TextAlignment2.Left,
                    textAnchor: TextAnchor2.BottomLeft, tracking: (SX)(2.3f), width: (SX)(700));
                label.SetLocalRotation(0, 180, 0);
                label.LocalScale = UnityEngine.Vector3.one;
                return label;
            }
        }
    }
}
