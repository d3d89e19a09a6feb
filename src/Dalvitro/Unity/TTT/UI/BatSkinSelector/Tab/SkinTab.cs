/*
 * Runs the skin tab of the in-game menu. It has a header with on and off titles, and a panel that
 * holds a grid of skin stickers, the selected bat model with its name, and a page arrow. The
 * presenter gets this object as its view and is called from header, title and sticker clicks; it
 * calls back into the public update and point-of-sale methods. The view model supplies the skin
 * list, the grid size and the page state. CreateHeader has to run before CreateBody, because
 * CreateBody ends with Disable, which writes to the header and both titles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Services;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widget.BatSkinHolder;
using Dalvitro.Unity.TTT.UI.InGameMenu;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Instance = Dalvitro.Unity.Widgets.Instance;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector.Tab
{
  public class SkinTab : IInGameMenuTab
  {
    /// <summary>
    /// True between Enable and the next Disable, so Disable reports a shop close at most once per
    /// opening and sends none for the Disable at the end of CreateBody.
    /// </summary>
    public bool CanTrackShopClose { get; private set; }
    public SkinTab(SkinTabViewModel vm, SkinTabPresenter presenter,
      Translations.Screens.IBatSkinSelectorTranslations translations)
    {
      this.vm = vm;
      this.presenter = presenter;
      this.translations = translations;
      screenFactory = SL.Get<Interfaces.Ui.IScreenFactory>();
      // Both references are taken from the view model once; selectedBatSkinVm is later replaced by
      // UpdateBat and UpdatePurchasedBat, and Enable redraws whichever one is current.
      batSkinModels = vm.BatSkinModels;
      selectedBatSkinVm = vm.SelectedBatSkinVm;
      presenter.View = this;
      presenter.SetInitialSkin(selectedBatSkinVm);
    }

    public void ClearForPointOfSale()
    {
      // Input stays off until ReturnFromPointOfSale turns it back on, and the modal token stored
      // here is the one that call fades out, so this method must run first.
      Context.Input.Disable();
      fadeTokenPos = TTT.Widgets.Fade.GoModalWithGraphic(0, 0.4f, 0.8f, 20);
    }

    public void CreateBody(IInstance parent, IMaterialis material)
    {
      // The stickers, bat model and pagination controls are all parented to this panel, so
      // enabling or disabling the panel shows or hides the whole body.
      panel = parent.AddVerticalRedBlackPanel(0.3f, false, width: 23, height: 13, zOrder: 2f, position: (Point) new SPoint(40, 111), name: "Skin");
      CreateStickers();
      CreateBatModel();
      CreatePagination();
      // The body starts hidden; CanTrackShopClose is still false at this point, so no close event
      // is sent.
      Disable();
    }

    public void CreateHeader(IInstance parent, IMaterialis material, Point position)
    {
      header = Graphic.Create(material.Material, PauseScreenForegroundAtlas.SkinsOff, parent: parent,
        position: position + (Point) new SPoint(20, 9),
        pivot: GuiPivotPoints.TopLeft, zOrder: 2, name: "Skin");
      titleOn = TTT.UI.Widgets.Label.Create(translations.Title.Text, translations.Title.Text, Styles.TitleSilver,
        null, (SX) 52, parent, position + (Point) new SPoint(100, 40), zindex: 2 + TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f),
        width: (SX) 170, padding: 11.555555f,
        strokeSize: (SX) 3.12f);
      titleOff = TTT.UI.Widgets.Label.Create(translations.Title.Text, translations.Title.Text, Styles.TitleBlue,
        null, (SX) 52, parent, position + (Point) new SPoint(100, 40), zindex: 2 + TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f),
        width: (SX) 170, padding: 11.555555f,
        strokeSize: (SX) 3.12f);
      // At first only titleOff is visible; Enable and Disable swap the two labels, which share
      // text and position but use different styles.
      titleOn.Disable();
      // The header and both titles send clicks to the same presenter request.
      header.MakeClickable(presenter.RequestSkinTab);
      titleOn.MakeClickable(presenter.RequestSkinTab);
      titleOff.MakeClickable(presenter.RequestSkinTab);
    }

    public virtual IPointOfSaleOfferDialog CreatePointOfSaleOfferDialog(BatSkinVM batSkinVm)
    {
      return screenFactory.CreatePointOfSaleOfferDialog(21, vm.BatId, batSkinVm.Model);
    }

    public IPointOfSaleSuccessDialog CreatePointOfSaleSuccessDialog(BatSkinVM batSkinVm)
    {
      return new PointOfSaleDialogs.SkinPointOfSaleSuccessDialog(21, vm.BatId, vm.PlayerName, translations,
        batSkinVm, UnityLayers.Custom1);
    }

    public void Disable()
    {
      header.Sprite = PauseScreenForegroundAtlas.SkinsOff;
      titleOn.Disable();
      titleOff.Enable();
      panel.Disable();
      if (CanTrackShopClose)
      {
        Analytics.Track.ShopClosed();
        CanTrackShopClose = false;
      }
    }

    public void Displayed()
    {
    }

    public void Dispose()
    {
      batSkinHolder.DisposeIfNotNull();
      panel.DisposeIfNotNull();
      circleMaterial.ReleaseIfNotNull();
      // Both materials were retained in CreateStickers and CreatePagination and are released here.
      paginationMaterial.ReleaseIfNotNull();
      stickers.ForEach(s => s.DisposeIfNotNull());
      presenter.Dispose();
    }

    public void Enable()
    {
      header.Sprite = PauseScreenForegroundAtlas.SkinsOff;
      titleOn.Enable();
      titleOff.Disable();
      panel.Enable();
      // Redraws the name and the bat model for the current selection, which UpdatePurchasedBat may
      // have replaced without redrawing either.
      UpdateSelectedBat(selectedBatSkinVm);
      Analytics.Track.ShopOpened();
      CanTrackShopClose = true;
    }

    public void PlayClickSound()
    {
      Sfx.Effects.SkinSelect().Play();
    }

    public void ReturnFromPointOfSale()
    {
      // Fades out the modal from ClearForPointOfSale, then turns input back on one second later.
      fadeTokenPos.FadeOutAndDispose(0.3f, 0.4f);
      Start.Wait(1f).Then(Context.Input.Enable).Run();
    }

    public void UpdatePurchasedBat(BatSkinVM batSkinVm)
    {
      selectedBatSkinVm = batSkinVm;
      // After one second, refreshes the matching sticker and then flashes it; the model and name
      // are not redrawn here, only recorded for the next Enable.
      Start.Wait(1f)
        .Then(() => UpdateSticker(batSkinVm))
        .Then(() => FlashStickerOnce(batSkinVm))
        .Run();
    }

    public void UpdateSelectedBat(BatSkinVM batSkinVm)
    {
      UpdateBat(batSkinVm);
      // The holder is updated by skin id, while UpdateBat sets the name label from the view model.
      batSkinHolder.UpdateBat(batSkinVm.Id);
    }

    public void UpdateTicker()
    {
      Scenes.MainMenu.Widgets.TickerUnity.Push(translations.TickerInTab.Text);
    }

    private readonly List<BatSkinVM> batSkinModels;
    private readonly SkinTabPresenter presenter;
    protected readonly Translations.Screens.IBatSkinSelectorTranslations translations;
    protected readonly SkinTabViewModel vm;
    private BatSkin batSkinHolder;
    private TTT.UI.Widgets.Label batTitle;
    private IMaterialis circleMaterial;
    private TTT.Widgets.Fade.IModalToken fadeTokenPos;
    private Graphic header;
    private TTT.UI.Widgets.Label pagination;

    private Graphic paginationArrow;
    private IMaterialis paginationMaterial;
    private Widgets.Panel panel;
    private BatSkinVM selectedBatSkinVm;
    /// <summary>
    /// Stored column by column: the sticker at column c, row r sits at index c * Rows + r, and
    /// ShowColumn relies on this to refresh one column per step.
    /// </summary>
    private List<SkinSticker> stickers;
    private TTT.UI.Widgets.Label titleOff;
    private TTT.UI.Widgets.Label titleOn;
    private readonly Interfaces.Ui.IScreenFactory screenFactory;

    private void CreateBatModel()
    {
      batTitle = TTT.UI.Widgets.Label.Create("bat name", string.Empty, null, Assets.Fonts.CooperBlackBt, (SX) 25,
        panel, new SPoint(110, 323), zindex: 2 + TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), width: (SX) 160,
        textAnchor: Widgets.TextAnchor2.MiddleCenter, alignment: Widgets.TextAlignment2.Center,
        overflowX: Widgets.TextOverflowX.Visible, strokeSize: (SX) 2.4f, leading: 1);
      // Built at 80% scale with no skin chosen; UpdateSelectedBat sets the skin later.
      batSkinHolder = new BatSkin(BatSkinHolderVM.CreateForBatSkinSelector(null), "BatSkinHolder",
        new SPoint(29, 70), panel) {LocalScale = new Vector3(0.8f, 0.8f, 1)};
    }

    private void CreatePagination()
    {
      paginationMaterial = new Materialis(Shaders.AlphaSelfIllum, Assets.Textures.Atlases.BatSkinSelector).Retain();
      paginationArrow = panel.AddGraphic(
        paginationMaterial.Material,
        vm.PaginationSprite(),
        new SPoint(725, 148), zOrder: 2, name: "arrow");
      pagination = TTT.UI.Widgets.Label.Create("pagination", vm.PaginationText(), parent: panel, 
        position: new SPoint(760, 232),
        zindex: 2 + TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f), width: (SX) 82, textAnchor: Widgets.TextAnchor2.MiddleCenter, 
        alignment: Widgets.TextAlignment2.Center, font: Assets.Fonts.CooperBlackBt, fontSize: (SX) 26,
        strokeSize: (SX) 2.6f);
      // Clicking the arrow is the only way to change page.
      paginationArrow.MakeClickable(NextPage);
    }

    private void CreateStickers()
    {
      circleMaterial = new Materialis(Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.BatSkinSelector)
        .Retain();
      stickers = new List<SkinSticker>();

      // i indexes the id list and rises once per sticker, so page-one ids are given out column by
      // column.
      var i = 0;
      IList<ushort> stickersId = vm.StickersId();

      for (var col = 0; col < vm.Columns; col++)
      {
        // Cells are 82 units apart: with Rows 4, column 2 row 1 is index 9 at (389, 127). Ids
        // index BatSkinModels by position, so the list must hold at least Columns * Rows entries.
        for (var row = 0; row < vm.Rows; row++)
          stickers.Add(new SkinSticker(panel, circleMaterial, batSkinModels[stickersId[i++]], new SPoint(225 + col * 82, 45 + row * 82), presenter.RequestUpdateBat));
      }
    }

    private void FlashStickerOnce(BatSkinVM batSkinVM)
    {
      // Only stickers on the current page are searched; if the skin is on the other page, nothing
      // flashes.
      foreach (SkinSticker sticker in stickers)
      {
        if (sticker.Id == batSkinVM.Id)
        {
          sticker.FlashOnce();
          return;
        }
      }
    }

    private void NextPage()
    {
      Sfx.Effects.InfoIn().Play();
      // Input stays off until ShowColumn calls its completion callback after the last column.
      Context.Input.Disable();
      // The page changes before the arrow, the text and the ids are read, so all three show the
      // new page.
      vm.SetCurrentPage();
      paginationArrow.Sprite = vm.PaginationSprite();
      pagination.Text = vm.PaginationText();
      IList<ushort> newStickersId = vm.StickersId();
      foreach (SkinSticker skinSticker in stickers)
      {
        // All stickers begin fading at once, while the new content is filled in one column at a
        // time.
        skinSticker.FadeOut();
      }
      // Starts with the first column, indices 0 to Rows; input comes back on only after the
      // coroutine calls oc.
      Start.With(oc => ShowColumn(newStickersId, 0, vm.Rows, oc).Asynchronously()).Then(Context.Input.Enable).Run();
    }

    /// <summary>
    /// Coroutine that fills stickers[min..max) from the matching newStickersId entries. It then
    /// either calls oc or waits 0.025 seconds and moves on by Rows, which is one column. With 24
    /// stickers and Rows 4 it runs six batches with five waits, about 0.125 seconds. The sticker
    /// count must be a multiple of Rows, which holds because the grid is Columns * Rows.
    /// </summary>
    private IEnumerator ShowColumn(IList<ushort> newStickersId, int min, int max, Action oc)
    {
      while (true)
      {
        var count = stickers.Count;
        var j = min;
        for (var i = min; i < max; i++)
        {
          stickers[i].Id = newStickersId[j++];
          // Ids past the end of BatSkinModels fill out the last page, and those stickers get the
          // bare id instead of a model; for example, on page two with 37 skins, ids 37 to 47 take
          // the else branch.
          if (stickers[i].Id < batSkinModels.Count)
          {
            stickers[i].UpdateSticker(batSkinModels[stickers[i].Id]);
          }
          else
          {
            stickers[i].UpdateSticker(stickers[i].Id);
          }
        }

        // The check runs after the batch, so the last column is drawn before completion is
        // signaled.
        if (max >= count)
        {
          oc();
          yield break;
        }

        yield return new WaitForSeconds(0.025f);
        min += vm.Rows;
        max += vm.Rows;
      }
    }

    private void UpdateBat(BatSkinVM batSkinVm)
    {
      selectedBatSkinVm = batSkinVm;
      batTitle.Text = selectedBatSkinVm.Name;
      batTitle.Font = Dalvitro.Unity.TTT.Assets.Fonts.CooperBlackBt;
      batTitle.FontSize = (SX) 25;
    }

    private void UpdateSticker(BatSkinVM batSkinVM)
    {
      // As in FlashStickerOnce, a skin that is not on the current page is not refreshed.
      foreach (SkinSticker sticker in stickers)
      {
        if (sticker.Id == batSkinVM.Id)
        {
          sticker.Update();
          return;
        }
      }
    }
  }
}
