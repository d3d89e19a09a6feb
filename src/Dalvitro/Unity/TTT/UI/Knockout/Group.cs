/*
 * Bundles the four chips of one vertical knockout group with the group's three base children. The
 * constructor shows the lit base and builds chips for the UPPER, MIDUPPER, MIDLOWER and LOWER
 * suffixes. Prepare feeds the model's players into those chips from top to bottom and uses the
 * fourth player to decide whether the yellow base shows. ShowDefeated relies on the defeat flags
 * that Prepare records, so it must be called after Prepare.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Knockout.Vertical;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Knockout
{
  public class Group : IDisposable
  {
    #region Properties

    /// <summary>
    /// Point 500 units above the group and 100 lower on Z. For a group at (10, 0, 50) it is (10,
    /// 500, -50).
    /// </summary>
    public Vector3 LookAtPoint { get; private set; }

    public Chip Lower { get; private set; }
    public Chip MidLower { get; private set; }
    public Chip MidUpper { get; private set; }
    public Chip Upper { get; private set; }

    #endregion

    #region Methods Of Module

    public static Group CreateForVertical(IInstance instance, IMaterialis disabledChipMaterial,
                                          IMaterialis highlightChipMaterial)
    {
      return new Group(instance, disabledChipMaterial, highlightChipMaterial)
             {
               LookAtPoint = instance.Position.SetY(y => y + 500F).SetZ(z => z - 100f)
             };
    }
    #endregion

    #region Constructors
    private Group(IInstance instance, IMaterialis disabledChipMaterial, IMaterialis highlightChipMaterial)
    {
      baseLit = instance.FindChild("BASE_LIT");
      baseUnlit = instance.FindChild("BASE_UNLIT");
      baseYellow = instance.FindChild("BASE_YELLOW");

      // Only the lit base is visible until Prepare or ShowDefeated switches it.
      baseLit.Enable();
      baseUnlit.Disable();
      baseYellow.Disable();

      Upper = new Chip(instance, "UPPER", disabledChipMaterial, highlightChipMaterial);
      MidUpper = new Chip(instance, "MIDUPPER", disabledChipMaterial, highlightChipMaterial);
      MidLower = new Chip(instance, "MIDLOWER", disabledChipMaterial, highlightChipMaterial);
      Lower = new Chip(instance, "LOWER", disabledChipMaterial, highlightChipMaterial);

      LookAtPoint = instance.Position.SetY(y => y + 500F).SetZ(z => z - 100f);
    }
    #endregion

    #region Implementation of IDisposable
    /// <summary>
    /// Disposes only the chips' labels. The base instances found in the constructor are not
    /// released here.
    /// </summary>
    public void Dispose()
    {
      Lower.DisposeIfNotNull();
      MidLower.DisposeIfNotNull();
      MidUpper.DisposeIfNotNull();
      Upper.DisposeIfNotNull();
    }

    #endregion

    #region Public Methods

    public void DisplayText()
    {
      Lower.DisplayText();
      MidLower.DisplayText();
      MidUpper.DisplayText();
      Upper.DisplayText();
    }

    public void FadeInText()
    {
      Lower.FadeInText();
      MidLower.FadeInText();
      MidUpper.FadeInText();
      Upper.FadeInText();
    }

    public void Prepare(KnockoutVerticalViewModel.GroupViewModel model)
    {
      // Needs at least four players. Index 0 goes to the top chip and index 3 to the bottom one.
      Upper.Update(model.Players[0]);
      MidUpper.Update(model.Players[1]);
      MidLower.Update(model.Players[2]);
      Lower.Update(model.Players[3]);

      // Only the bottom player's defeat is kept here, for the base swap in ShowDefeated.
      p3Defeated = model.Players[3].IsDefeated;

      if (model.Players[3].IsPlayer) {
        baseLit.Disable();
        baseUnlit.Disable();
        baseYellow.Enable();
      }
    }

    public void ShowDefeated()
    {
      Upper.ShowDefeated();
      MidUpper.ShowDefeated();
      MidLower.ShowDefeated();
      Lower.ShowDefeated();

      // Switches to the unlit base even if Prepare had shown the yellow one for the player.
      if (p3Defeated) {
        baseLit.Disable();
        baseYellow.Disable();
        baseUnlit.Enable();
      }
    }

    #endregion

    #region Vars

    private readonly IInstance baseLit;
    private readonly IInstance baseUnlit;
    private readonly IInstance baseYellow;
    private bool p3Defeated;

    #endregion
  }
}
