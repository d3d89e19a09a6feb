/*
 * Builds the ordered list of skins shown in the selector and tracks which page of the sticker grid
 * is visible. The list is filled from the repository in a fixed display order, so a sticker id is
 * a position in BatSkinModels and not a repository key. Each page holds Columns * Rows entries.
 * The page number sets the sticker ids, the arrow sprite and the page label, which the tab reads
 * again after each SetCurrentPage.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector.Tab
{
  public class SkinTabViewModel
  {
    public SkinTabViewModel(IBatSkinRepo repo, ushort currentSkinId, string playerName, int batId, 
      Translations.Screens.IBatSkinSelectorTranslations translations)
    {
      BatSkinModels = new List<BatSkinVM>();
      // Fixed display order: repository ids 0 to 36 each appear once, in this sequence.
      Add(repo[0]);
      Add(repo[9]);
      Add(repo[34]);
      Add(repo[36]);
      Add(repo[35]);
      Add(repo[27]);
      Add(repo[16]);
      Add(repo[2]);
      Add(repo[13]);
      Add(repo[11]);
      Add(repo[32]);
      Add(repo[28]);
      Add(repo[19]);
      Add(repo[33]);
      Add(repo[14]);
      Add(repo[24]);
      Add(repo[15]);
      Add(repo[26]);
      Add(repo[29]);
      Add(repo[5]);
      Add(repo[4]);
      Add(repo[25]);
      Add(repo[8]);
      Add(repo[31]);
      Add(repo[17]);
      Add(repo[12]);
      Add(repo[18]);
      Add(repo[23]);
      Add(repo[1]);
      Add(repo[20]);
      Add(repo[22]);
      Add(repo[6]);
      Add(repo[3]);
      Add(repo[21]);
      Add(repo[30]);
      Add(repo[7]);
      Add(repo[10]);
      // Skin 37 is listed only once it is purchased, so the list holds 37 or 38 entries.
      var batSkin = repo[37];
      if (batSkin.State == BatSkin.States.Purchased)
          Add(batSkin);
      BatId = batId;
      PlayerName = playerName;
      var currentBatSkin = repo[currentSkinId];
      Translations = translations;
      Columns = 6;
      Rows = 4;
      var count = BatSkinModels.Count;
      currentPage = 1;
      // At 6 x 4 = 24 stickers per page, 37 skins give ceil(37 / 24) = 2 pages, and so do 38.
      maxPage = Math.Ceiling((float) count / (Columns * Rows));
      // The selection is a new object for repo[currentSkinId], separate from that skin's entry in
      // BatSkinModels.
      SelectedBatSkinVm = new BatSkinVM(currentBatSkin.Id, currentBatSkin);
      PopulateStickerIds();
    }

    public int BatId { get; private set; }
    public List<BatSkinVM> BatSkinModels { get; private set; }
    public int Columns { get; private set; }
    public string PlayerName { get; private set; }
    public int Rows { get; private set; }
    public BatSkinVM SelectedBatSkinVm { get; private set; }

    /// <summary>
    /// Builds a new list on each call, for the current page.
    /// </summary>
    public IList<ushort> StickersId()
    {
      return PopulateStickerIds();
    }

    public Translations.Screens.IBatSkinSelectorTranslations Translations { get; private set; }

    public Sprite PaginationSprite()
    {
      // Shows a left arrow on the last page because the next click goes back; on other pages it
      // shows a right arrow.
      if (currentPage >= maxPage) return TTT.UI.Atlases.BatSkinSelectorAtlas.LeftArrow;
      return TTT.UI.Atlases.BatSkinSelectorAtlas.RightArrow;
    }

    public string PaginationText()
    {
      return "{0}/{1}".Fill(currentPage, maxPage);
    }

    public void SetCurrentPage()
    {
      // With two pages, this switches between page 1 and page 2.
      if (currentPage < maxPage) ++currentPage;
      else --currentPage;
    }

    private void Add(BatSkin skin)
    {
      var batSkinVM = new BatSkinVM(skin.Id, skin);
      BatSkinModels.Add(batSkinVM);
    }

    private List<ushort> PopulateStickerIds()
    {
      // Ids run on from the first index of the page: page 1 gives 0 to 23, and page 2 gives 24 to
      // 47, including ids past the end of the list.
      var i = (currentPage - 1) * (Columns * Rows);
      var ids = new List<ushort>();
      for (var col = 0; col < Rows; col++)
      {
        for (var row = 0; row < Columns; row++)
          ids.Add((ushort) i++);
      }

      return ids;
    }

    private readonly double maxPage;
    private int currentPage;
  }
}
