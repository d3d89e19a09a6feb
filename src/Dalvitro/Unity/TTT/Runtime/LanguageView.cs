/*
 * Shows the language picker as a panel that slides in over a dimmed background, with a 3 by 4 grid
 * of flags, a close button and an apply button. Flag taps go to the controller's ChangeLang.
 * SelectLanguage moves the working selection, refreshes the flags and shows or hides the apply
 * button. The apply button opens a confirm dialog, whose confirm action asks the controller to
 * apply the chosen code. Input is locked during each panel slide and while the dialog is shown or
 * hidden.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LanguageView : ViewBase<LanguageViewController>, IView, ILanguageViewProxy, ILanguageViewFlagProxy, ILanguageViewLanguageProxy, IDisposable
    {
        private readonly List<LanguageEntity> LanguageList;
        private readonly LanguageTextModel TextModel;
        private readonly LanguageModel Model;
        private TextButton ApplyBtn;
        /// <summary>
        /// True while the apply button is shown; ShowConfirmDialog does nothing while it is false.
        /// </summary>
        private bool PopupOn;
        private AssetHandle OutlineAsset;
        private ConfirmDialog Dialog;
        private ScreenOverlay.Fader BgOverlay;
        private List<FlagOption> FlagList;
        private UIContainer Root;
        private ScreenOverlay.Fader DialogOverlay;
        private PanelBox PnlScale;
        /// <summary>
        /// The working selection; Model.CurrentLanguage keeps the language active at open, for
        /// comparison.
        /// </summary>
        private LanguageEntity CurrentLanguage;

        public LanguageView(LanguageModel iNst, LanguageViewController iViewController, LanguageTextModel iTextModel) : base(iViewController)
        {
            Model = iNst;
            TextModel = iTextModel;
            LanguageList = iNst.LanguageList;
            CurrentLanguage = iNst.CurrentLanguage;

            iViewController.View = this;
            // Disposing this view also calls the controller's Close.
            OnDispose(iViewController.Close);
        }

        /// <summary>
        /// Slides the panel to ScreenInfo.Height and fades the background over 0.4 s; iAction runs
        /// when the move finishes.
        /// </summary>
        public void Close(Action iAction)
        {
            Deactivate();
            LockInput();
            BgOverlay.Hide(0f, 0.4f);
            TweenHelper.MoveTo(PnlScale, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, ScreenInfo.Height, null, iTween.LoopType.none, iAction, null);
            SoundBank.Instance.CloseSound().Play(0f);

            if (ApplyBtn == null)
            {
                return;
            }

            ApplyBtn.PlayHide(0f, 0.4f);
        }

        public void SelectLanguage(LanguageEntity iLanguage)
        {
            // Null when the saved code matched no entity.
            if (CurrentLanguage != null)
            {
                CurrentLanguage.Deselect();
            }
            CurrentLanguage = iLanguage;
            iLanguage.Select();

            // Every flag is refreshed, since SetDisPlay reads its state from the entity.
            foreach (FlagOption lFlag in FlagList)
            {
                lFlag.SetDisPlay();
            }

            SoundBank.Instance.SelectSound().Play(0f);
            HandleOnLanguageChange(iLanguage);
        }

        protected override void OnAwake(Action iAction)
        {
            LockInput();
            LanguageViewController.OnViewOpened();
            BgOverlay = ScreenOverlay.Show(0f, 0.4f, 0.6f, null, Depth, null, null);
            // Input unlocks and iAction runs only once the panel reaches 80, so taps during the
            // slide-in are ignored.
            TweenHelper.MoveTo(PnlScale, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, (HeightUnit)80f, null, iTween.LoopType.none, () =>
            {
                UnlockInput();
                iAction.Invoke();
            }, null);
            SoundBank.Instance.OpenSound().Play(0f);
        }

        /// <summary>
        /// Tears down the root, the background overlay, the shared outline asset and every flag.
        /// </summary>
        protected override void OnReady()
        {
            Root.DisposeImm();
            BgOverlay.DisposeImm();
            AssetUtility.Release(OutlineAsset);
            FlagList.ForEach(_OnDispose);
        }

        protected override void OnInit()
        {
            Root = new UIContainer("OptionsLanguageView", null, new UIAnchor(0f, 0f), null, null, Depth + 1f);

            // InitPanel must run first, because the title and flags are parented to PnlScale.
            InitPanel();
            InitTitle();
            InitBtn();
            InitFlagOption();
            PopupOn = false;
        }

        /// <summary>
        /// For example, with English active at open: picking French shows the apply button, picking
        /// German then changes nothing, and picking English hides it again.
        /// </summary>
        private void HandleOnLanguageChange(LanguageEntity iLang)
        {
            if (iLang == Model.CurrentLanguage)
            {
                OpenPopup();
                return;
            }

            if (PopupOn)
            {
                return;
            }

            ClosePopup();
        }

        /// <summary>
        /// Shows the apply button and sets PopupOn, so ShowConfirmDialog will go ahead.
        /// </summary>
        private void ClosePopup()
        {
            PopupOn = true;
            ApplyBtn.SetNodeActive(true);
            ApplyBtn.PlayShow(0f, 0.4f, false, null);
        }

        /// <summary>
        /// Hides the apply button and clears PopupOn, which turns the confirm dialog off.
        /// </summary>
        private void OpenPopup()
        {
            PopupOn = false;
            ApplyBtn.SetNodeActive(true);
            ApplyBtn.PlayHide(0f, 0.4f);
        }

        /// <summary>
        /// Input stays locked until the dialog's hide finishes, then the optional action runs.
        /// </summary>
        private void CloseDialog(Action iAction = null)
        {
            LockInput();
            Dialog.Hide(() =>
            {
                UnlockInput();
                ActionUtility.SafeInvoke(iAction);
            });
            SoundBank.Instance.CloseSound().Play(0f);
            DialogOverlay.Hide(0f, 0.4f);
        }

        private void InitBtn()
        {
            ApplyBtn = TextButton.Create(ShowConfirmDialog, TextModel.ApplyLabel.Message, null, null, null, (PixelUnit)50f, Root, 4f);
        }

        private void InitFlagOption()
        {
            OutlineAsset = new AssetRequest(SharedAssets.Atlas, AssetKeys.Ui.Language.FlagOutline, null).Load();
            FlagList = new List<FlagOption>();

            int index = 0;
            // Flags are filled row by row, so entity k lands at row k / Columns, column k %
            // Columns. For example, k = 6 is row 1, column 2, at (50 + 360, 115 + 105) = (410,
            // 220). The list needs Rows × Columns entries, or the indexer throws.
            for (int i = 0; i < Model.Rows; i++)
            {
                for (int j = 0, num = Model.Columns; j < num; j++)
                {
                    var data = LanguageList[index++];
                    FlagList.Add(new FlagOption(PnlScale, OutlineAsset, data, new UIVector(50 + (j * 180), 115 + (i * 105)), ViewController.ChangeLang));
                }
            }
        }

        private void InitPanel()
        {
            // The panel starts offset by the negative screen height; OnAwake moves it to 80.
            PnlScale = PanelBox.Create(new UIVector(86f, -ScreenInfo.Height + (PixelUnit)100f), 22, 14, Root, "Panel", 1f);

            var closeBtn = UIImage.CreateButton(PnlScale.Material, new UISize(68f, 68f), IconKeys.Close, "CloseButton", new UIVector(739f, -26f), new UIVector(0f, 60f), null, false, 2f, PnlScale, 1f, ImageLayer.Default, 1f);
            TweenHelper.OnClick(closeBtn, ViewController.Close);
        }

        private void InitTitle()
        {
            TextLabel.Create("Title", TextModel.Title.Message, TextStyles.Title, null, (WidthUnit)132f, PnlScale, new UIVector(24f, 73f), null, 6f + TextLabel.LineSpacing(0.1f), null, null, null, (WidthUnit)700f, null, TextAlignX.Left, TextAlignY.Top, TextOverflow.Shrink, 13f, null, null, (WidthUnit)5.28f, null, null, null, null, null, null, false);
        }

        private void HandleLoadLanuageData()
        {
            // Applies the working selection's code, not the model's.
            ViewController.ApplyLanguage(CurrentLanguage.Code);
        }

        private void ShowConfirmDialog()
        {
            // Skips the dialog while the selection equals the language active at open.
            if (!PopupOn)
            {
                return;
            }

            LockInput();
            // Confirming runs HandleLoadLanuageData; the other callback only closes the dialog.
            Dialog = ConfirmDialog.Create(15, 10, new DialogOptions(TextModel.DialogTitle.Message, TextModel.DialogMessage.Message, HandleLoadLanuageData, HandleOnKeyboardClosedBtn, null, true), new UIAnchor(214f, 132f), null, null, 31f, "Dialogue");
            // Depth + 10 puts this overlay over the panel and the flags.
            DialogOverlay = ScreenOverlay.ShowAbove(0f, 0.4f, 0.9f, Depth + 10f, null, null);
            Dialog.OnShown(UnlockInput);
            SoundBank.Instance.OpenSound().Play(0f);
        }

        private void HandleOnKeyboardClosedBtn()
        {
            CloseDialog(null);
        }

        private static void _OnDispose(FlagOption iInfo)
        {
            iInfo.DisposeImm();
        }
    }
}
