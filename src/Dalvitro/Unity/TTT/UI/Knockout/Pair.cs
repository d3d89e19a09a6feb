/*
 * Drives one bracket slot made of two chips, upper and lower, plus three alternative base meshes,
 * of which one is shown at a time. Update gives the two players to the chips and may switch the
 * base to yellow. ShowDefeated then marks the chips and, if the lower player lost, switches the
 * base to unlit. Subclasses only add a LookAtPoint.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Knockout
{
  public abstract class Pair : IDisposable
  {
    readonly IInstance baseLit;

    readonly IInstance baseUnlit;

    readonly IInstance baseYellow;

    /// <summary>
    /// Set by Update from the lower player (index 1) and read by ShowDefeated, so it stays false
    /// unless Update ran first.
    /// </summary>
    bool p1Defeated;

    protected Pair(IInstance instance,
                   IMaterialis disabledChipMaterial,
                   IMaterialis highlightChipMaterial)
    {
      Upper = new Chip(instance, "UPPER", disabledChipMaterial, highlightChipMaterial);
      Lower = new Chip(instance, "LOWER", disabledChipMaterial, highlightChipMaterial);

      baseLit = instance.FindChild("BASE_LIT");
      baseUnlit = instance.FindChild("BASE_UNLIT");
      baseYellow = instance.FindChild("BASE_YELLOW");

      // A new pair shows only the lit base.
      baseLit.Enable();
      baseUnlit.Disable();
      baseYellow.Disable();
    }

    public Vector3 LookAtPoint
    {
      get;
      protected set;
    }

    public Chip Lower
    {
      get;
      private set;
    }

    public Chip Upper
    {
      get;
      private set;
    }

    public void DisplayText()
    {
      Lower.DisplayText();
      Upper.DisplayText();
    }

    public void Dispose()
    {
      Lower.DisposeIfNotNull();
      Upper.DisposeIfNotNull();
    }

    public void FadeInText()
    {
      Lower.FadeInText();
      Upper.FadeInText();
    }

    public void ShowDefeated()
    {
      Upper.ShowDefeated();
      Lower.ShowDefeated();

      // This unlit switch also replaces a yellow base that Update set earlier.
      if (p1Defeated)
      {
        baseLit.Disable();
        baseYellow.Disable();
        baseUnlit.Enable();
      }
    }

    public void Update(KnockoutViewModelBase.PairsViewModel model)
    {
      Upper.Update(model.Players[0]);
      Lower.Update(model.Players[1]);

      // Only the lower player's IsPlayer flag is checked, and the base is left unchanged when it
      // is false.
      if (model.Players[1].IsPlayer)
      {
        baseLit.Disable();
        baseUnlit.Disable();
        baseYellow.Enable();
      }

      p1Defeated = model.Players[1].IsDefeated;
    }
  }
}
