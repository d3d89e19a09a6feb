/*
 * Drives one name-tag chip in a knockout view. It finds the chip and text children of a parent
 * instance by suffix, puts a hidden label in the text container, and later fills that label from a
 * player view model. Update must run before ShowDefeated, because the defeat flag that
 * ShowDefeated checks is only set in Update. DisplayText or FadeInText then makes the text
 * visible.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Point = Dalvitro.Unity.Point;

namespace Dalvitro.Unity.TTT.UI.Knockout
{
  public class Chip : IDisposable
  {
    private readonly IInstance chip;
    private readonly IMaterialis disabledMaterial;
    private readonly IMaterialis highlightMaterial;
    private readonly IInstance textContainer;
    /// <summary>
    /// Copied from the model in Update and read only by ShowDefeated, so a defeat shows only when
    /// ShowDefeated is called after an update.
    /// </summary>
    private bool isDefeated;
    private Label label;

    private string Text
    {
      set => label.Text = value;
    }

    public Chip(IInstance parent, string suffix, IMaterialis disabledMaterial, IMaterialis highlightMaterial)
    {
      chip = parent.FindChild($"NAME_TAG_CHIP_{suffix}");
      textContainer = parent.FindChild($"TEXT_{suffix}");
      // Multiplies the text container's scale by the factor Resolution.Switch picks from the three
      // values: the first two leave the scale unchanged, the third halves it.
      textContainer.LocalScale *= Resolution.Switch(1f, 1f, 0.5f);

      this.disabledMaterial = disabledMaterial;
      this.highlightMaterial = highlightMaterial;

      // The label starts at alpha 0, so names stay hidden until DisplayText or FadeInText runs.
      CreateLabel(0f);
    }

    private void CreateLabel(float alpha)
    {
      label = Label.Create("PlayerName", string.Empty, null, Fonts.CooperBlackBt, 22, textContainer, null, null, null, null, Color.white, null, 180F, null, TextAnchor2.MiddleLeft, TextAlignment2.Left, TextOverflowX.Visible);
      label.GameObject.GetComponent<Renderer>().material.renderQueue = 9005;

      label.LocalRotation = new Vector3(90F, 0F, 0).ToQuaternion();
      label.LocalPosition = new Vector3(5.5f, 1f, -(SX)13.5f);
      label.SetPositionY(22.9f);
      label.Layer = UnityLayers.Custom1;

      label.SetAlpha(alpha);
    }
    #region Implementation of IDisposable

    public void Dispose()
    {
      label.DisposeIfNotNull();
    }

    #endregion

    public void DisplayText()
    {
      label.SetAlpha(1F);
    }

    public void FadeInText()
    {
      label.FadeTo(1F, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3F);
    }

    public void ShowDefeated()
    {
      if (isDefeated) {
        Disable();
      }
    }

    public void Update(KnockoutViewModelBase.PlayerViewModel model)
    {
      Text = model.Name;
      isDefeated = model.IsDefeated;

      // Nothing in this class restores the normal chip material, so once a highlight is applied it
      // stays.
      if (model.IsPlayer) {
        HighlightForPlayer();
      }

      // Set again after the text changes so the label keeps render queue 9005, matching
      // CreateLabel and Disable.
      label.GameObject.GetComponent<Renderer>().material.renderQueue = 9005;
    }

    private void Disable()
    {
      chip.GameObject.GetComponent<Renderer>().material = disabledMaterial.Material;
      label.Color = Color.grey;
      label.GameObject.GetComponent<Renderer>().material.renderQueue = 9005;
    }

    private void HighlightForPlayer()
    {
      chip.GameObject.GetComponent<Renderer>().material = highlightMaterial.Material;
    }
  }
}
