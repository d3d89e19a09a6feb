/*
 * Builds a render view for one RMD setting: a camera target, a render camera, a card-specific
 * backdrop, a bat, and screenMaterial (exposed as IB), which is made from the camera's IB. The HB
 * factory runs the private constructor, then, for known card kinds, puts the backdrop material on
 * the backdrop's named children. MB starts the camera and a self-repeating sway of the target. NB
 * calls renderCamera.LB and ZJ.XB and clears the target's rotation. Dispose releases the objects
 * and materials built here.
 */
using System;
using Dalvitro.MolaUnity;
using Dalvitro.Unity.Services;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class QMD : IDisposable
  {
    private readonly RMD settings;

    private QD backdrop;

    private SM backdropMaterial;

    private MFB bat;

    private WM cameraTarget;

    private JND renderCamera;

    private SM screenMaterial;

    /// <summary>
    ///   Initializes a new instance of the <see cref="QMD" /> class.
    /// </summary>
    private QMD(RMD settings)
    {
      // CreateCamera must run first, because the renderCamera.JB call below and the screen
      // material both depend on renderCamera.
      this.settings = settings;
      CreateCamera();
      CreateBackdropAndBat();
      CreateBackdropMaterial();
      renderCamera.JB();
    }

    /// <summary>
    ///   Gets the screen material.
    /// </summary>
    public SM IB
    {
      get { return screenMaterial; }

      private set { screenMaterial = value; }
    }

    public static QMD HB(RMD settings)
    {
      QMD screen = new QMD(settings);
      string prefix;
      // Maps the card to a child-name prefix. For GoldCard, the children goldBackdrop and goldSurf
      // get backdropMaterial. Any other LAB value returns the screen without assigning that
      // material.
      switch (settings.EB)
      {
        case LAB.ClubCard:
          prefix = "club";
          break;
        case LAB.NationalCard:
          prefix = "national";
          break;
        case LAB.InternationalCard:
          prefix = "international";
          break;
        case LAB.WorldChampCard:
          prefix = "world";
          break;
        case LAB.GoldCard:
          prefix = "gold";
          break;
        default:
          return screen;
      }

      RK.DB(RK.HB(screen.backdrop, prefix + "Backdrop"), screen.backdropMaterial);
      RK.DB(RK.HB(screen.backdrop, prefix + "Surf"), screen.backdropMaterial);
      return screen;
    }

    public void JB()
    {
      renderCamera.JB();
    }

    public void KB(ushort value)
    {
      bat.RS(value);
    }

    /// <summary>
    ///   Performs custom application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
    /// </summary>
    public void Dispose()
    {
      // renderCamera.LB runs before the camera is released. Scene objects then go through UJ.AB,
      // and both materials go through PM.AB.
      renderCamera.LB();
      UJ.AB(renderCamera);
      UJ.AB(cameraTarget);
      UJ.AB(backdrop);
      UJ.AB(bat);
      PM.AB(backdropMaterial);
      PM.AB(IB);
    }

    public void LB(WJ layer)
    {
      // The backdrop, the bat and the camera's HB all take the same layer value.
      RK.QB(backdrop, layer, true);
      RK.QB(bat, layer, true);
      renderCamera.HB = new VK(layer);
    }

    public void MB()
    {
      // Sway(5) starts at +5; Sway then keeps reversing on its own.
      renderCamera.KB();
      Sway(5);
    }

    public void NB()
    {
      renderCamera.LB();
      ZJ.XB(cameraTarget);
      cameraTarget.XL = Quaternion.identity;
    }

    private void CreateBackdropMaterial()
    {
      backdropMaterial = new TM(XQ.BP.AB, (string) null).RB();
      backdropMaterial.DC(XQ.WQ.CQ.AB(settings.EB));
      // The backdrop material's AC of 3000 is below the bat's JO of 3002, which is set in
      // CreateBackdropAndBat.
      backdropMaterial.AC = 3000;
    }

    private void CreateBackdropAndBat()
    {
      // settings.EB picks the backdrop model. The bat is built from DB and FB with a fixed offset,
      // rotation and scale.
      backdrop = XQ.SO.QO.BB(settings.EB).BB(null, null, null, null, "Backdrop", null, null, true);
      bat = new MFB(settings.DB, settings.FB, new Vector3(-0.15f, -0.0183f, -0.098f), "Bat", null, null) {
        RL      = LK.KB(new Vector3(90f, 73.68f, 0f)),
        YL      = new Vector3(1.07f, 1.07f, 1),
        JO      = 3002
      };
    }

    private void CreateCamera()
    {
      cameraTarget = new WM("Empty Instance for filming camera", null, null) {
        QL = new Vector3(0f, 0.003f, 0.008f)
      };
      renderCamera = new JND(new YK(576, 542), 10, 0.1f, 70, 46, null, new Vector3(-0.013f, 0.541f, 1.595f), LK.KB(new Vector3(4.274f, 180f, 0f)), cameraTarget, "RenderCamera");
      // IB wraps renderCamera.IB, so it can only be built after the JND above exists.
      IB = new TM(XQ.BP.LB, new ON(renderCamera.IB, true)).RB();
    }

    private void Sway(int angle = 5)
    {
      // Each run tweens cameraTarget by angle with easeInOutQuad and a 4f value. Its completion
      // calls Sway(-angle), so a start from MB alternates 5, -5, 5 and has no end condition of its
      // own.
      ZJ.SB(
            cameraTarget,
            null,
            global::iTween.EaseType.easeInOutQuad,
            null,
            global::iTween.LoopType.none,
            4f,
            null,
            null,
            angle,
            null,
            () => Sway(-angle));
    }
  }
}
