/*
 * Shows a player name tag made of a chip object and a text object, both found under the parent by
 * names built from slot. The text starts hidden. JB sets the name and may highlight the chip, and
 * a later IB greys the chip and text only if JB marked the tag as greyed. GB sets the text
 * straight to 1.0 through XJ.VB, while HB passes 1.0 to XJ.EB with a linear ease and 0.3.
 */
using System;

using Dalvitro.Unity;

using UnityEngine;

using Lanrimex.Unity;

namespace Dalvitro.Unity.TTT.Runtime {

  public sealed class HPC : IDisposable {

    readonly QD chip;
    readonly QM greyedMaterial;
    readonly QM highlightMaterial;
    readonly QD textRoot;
    VD nameText;
    bool isGreyedOut;

    public HPC( QD parent, string slot, QM greyed, QM highlight ) {
      this.chip = PK.HB( parent, "NAME_TAG_CHIP_" + slot );
      this.textRoot = PK.HB( parent, "TEXT_" + slot );
      this.textRoot.NL *= EN.JB( 1.0f, 1.0f, 0.5f );
      this.greyedMaterial = greyed;
      this.highlightMaterial = highlight;
      CreateNameText( 0.0f );
    }

    public void GB() {
      XJ.VB( this.nameText, 1.0f, false );
    }

    public void Dispose() {
      SJ.AB( this.nameText );
    }

    public void HB() {
      XJ.EB( this.nameText, 1.0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.3f, null, null );
    }

    public void IB() {
      if ( this.isGreyedOut ) {
        ApplyGreyedOut();
      }
    }

    /// <summary>
    /// If both EB and DB are set, the highlight applies now, and IB later replaces the chip
    /// material with the greyed one.
    /// </summary>
    public void JB( HNC.GNC info ) {
      PlayerName = info.FB;
      this.isGreyedOut = info.DB;
      if ( info.EB ) {
        ApplyHighlight();
      }
    }

    string PlayerName {
      set {
        this.nameText.VQ = value;
      }
    }

    /// <summary>
    /// Called from the constructor with alpha 0, so nameText exists before PlayerName is ever set.
    /// </summary>
    void CreateNameText( float alpha ) {
      this.nameText = VD.LR( "PlayerName", string.Empty, VQ.YN.OC, Color.white, this.textRoot, new QG( 0.0f, 0.0f ), 0.0f, null, TextAnchor.UpperLeft, TextAlignment.Left, 7.7f, 1.0f, null, default( CCText.BoundingMode ) );
      this.nameText.AL.renderer.material.renderQueue = 9100;
      this.nameText.HL = JK.KB( new Vector3( 90.0f, 0.0f, 0.0f ) );
      this.nameText.FL = new Vector3( (float)VG.BB( VG.BB( 5.5f ) ), 1.0f, 0.77f );
      IK.FB( this.nameText, 22.9f );
      this.nameText.EL = ZL.AB;
      XJ.VB( this.nameText, alpha, false );
    }

    void ApplyGreyedOut() {
      this.chip.AL.renderer.material = this.greyedMaterial.VB;
      this.nameText.TQ = Color.grey;
    }

    void ApplyHighlight() {
      this.chip.AL.renderer.material = this.highlightMaterial.VB;
    }

  }
}
