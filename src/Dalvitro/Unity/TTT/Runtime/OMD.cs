/*
 * Couples a KMD character with a QMD screen. The MB and NB factories put both on layer BM.AB or
 * BM.BB, set the character's TL label, and pick which two character methods become the primary and
 * secondary actions. Every instance method except OB and KB first calls screen.MB, which starts
 * the render camera and the sway loop, then forwards to one character method.
 */
using System;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class OMD : GW
  {
    private readonly System.Action primaryAction;

    private readonly KMD character;

    private readonly System.Action secondaryAction;

    private readonly QMD screen;

    /// <summary>
    ///   Initializes a new instance of the <see cref="OMD" /> class.
    /// </summary>
    private OMD(KMD character, QMD screen, System.Action primaryAction, System.Action secondaryAction)
    {
      this.character = character;
      this.screen = screen;
      this.primaryAction = primaryAction;
      this.secondaryAction = secondaryAction;
    }

    /// <summary>
    /// Uses layer BM.AB and binds WW and BX. NB mirrors this with BM.BB, VW and CX, so instances
    /// from the two factories sit on different layers.
    /// </summary>
    public static OMD MB(KMD character, QMD screen)
    {
      screen.LB(BM.AB);
      RK.QB((QD) character, BM.AB);
      character.TL = "Kuto 1";
      return new OMD(character, screen, character.WW, character.BX);
    }

    public static OMD NB(KMD character, QMD screen)
    {
      screen.LB(BM.BB);
      RK.QB((QD) character, BM.BB);
      character.TL = "Kuto 2";
      return new OMD(character, screen, character.VW, character.CX);
    }

    public void OB()
    {
      screen.JB();
    }

    public void EB()
    {
      screen.MB();
      primaryAction();
    }

    public void FB()
    {
      screen.MB();
      character.KM(0f);
    }

    public void GB()
    {
      screen.MB();
      character.YW();
    }

    public void HB()
    {
      screen.MB();
      character.ZW();
    }

    public void IB()
    {
      screen.MB();
      character.AX();
    }

    public void JB()
    {
      screen.MB();
      secondaryAction();
    }

    /// <summary>
    /// KB is the only method that calls screen.NB, which calls renderCamera.LB and resets the
    /// camera target's XL rotation to identity.
    /// </summary>
    public void KB()
    {
      screen.NB();
      character.UO();
    }

    public void LB()
    {
      screen.MB();
      character.EX();
    }
  }
}
