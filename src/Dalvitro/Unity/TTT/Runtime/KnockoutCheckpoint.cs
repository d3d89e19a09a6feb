#region using directives

using System;
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;
using Color = UnityEngine.Color;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
#pragma warning disable 0618

/// <summary>
/// Checkpoint graphics for a single knockout point.
/// </summary>
public sealed class KPC : IDisposable
{
    #region FIELDS

    private readonly QD chip;
    private readonly SM litMaterial;
    private readonly SM unlitMaterial;
    private readonly QD textParent;
    private VD nameText;
    private bool isLit;

    #endregion

    #region CONSTRUCTORS

    /// <summary>
    /// Initializes a new checkpoint graphics.
    /// </summary>
    /// <param name="parent">Parent graphics for the associated checkpoint.</param>
    /// <param name="position">Position of the checkpoint (upper or lower).</param>
    /// <param name="lit">Material for lit surfaces.</param>
    /// <param name="unlit">Material for unlit surfaces.</param>
    public KPC(
      QD parent,
      string position,
      SM lit,
      SM unlit)
    {
      chip = RK.HB(parent, "NAME_TAG_CHIP_" + position);
      textParent = RK.HB(parent, "TEXT_" + position);
      textParent.NL *= GN.JB<float>(1f, 1f, 0.5f);
      litMaterial = lit;
      unlitMaterial = unlit;
      CreateNameText(0f);
    }

    #endregion

    #region METHODS

    /// <summary>
    /// Animates in the graphics.
    /// </summary>
    public void GB()
    {
      ZJ.VB(nameText, 1f, false);
    }

    public void Dispose()
    {
      UJ.AB(nameText);
    }

    /// <summary>
    /// Animates the graphic off.
    /// </summary>
    public void HB()
    {
      ZJ.EB(nameText, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
    }

    /// <summary>
    /// Applies the lit state if the last checkpoint status asked for it.
    /// </summary>
    public void IB()
    {
      if (isLit) SetLit();
    }

    /// <summary>
    /// Sets the next TTT checkpoint status.
    /// </summary>
    /// <param name="checkpointState">Checkpoint status.</param>
    public void JB(KNC.JNC checkpointState)
    {
      PlayerName = checkpointState.FB;
      isLit = checkpointState.DB;
      if (checkpointState.EB) SetUnlit();
    }

    #endregion

    #region ATTRIBUTES

    private string PlayerName
    {
      set { nameText.VQ = value; }
    }

    #endregion

    #region SUPPORT METHODS

    private void CreateNameText(float alpha)
    {
      nameText = VD.LR("PlayerName", string.Empty, XQ.AO.OC, Color.white, textParent, new QG(0f, 0f), 0f, null, TextAnchor.UpperLeft, TextAlignment.Left, 7.7f, 1f, null, default(CCText.BoundingMode));
      nameText.AL.renderer.material.renderQueue = 9100;
      nameText.HL = LK.KB(new Vector3(90f, 0f, 0f));
      nameText.FL = new Vector3((float)VG.BB(VG.BB(5.5f)), 1f, 0.77f);
      KK.FB(nameText, 22.9f);
      nameText.EL = BM.AB;
      ZJ.VB(nameText, alpha, false);
    }

    private void SetLit()
    {
      chip.AL.renderer.material = litMaterial.VB;
      nameText.TQ = Color.grey;
    }

    private void SetUnlit()
    {
      chip.AL.renderer.material = unlitMaterial.VB;
    }

    #endregion

  } // class KnockoutCheckpoint
#pragma warning restore 0618

} // namespace

// EOF
