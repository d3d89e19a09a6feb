/*
 * Shows one career event sticker on a binder page. It finds nine child meshes under a content
 * instance by name-derived paths, gives them static shared materials, and shows or hides each part
 * according to a StickerViewModel. CreateMaterials must run before any Sticker is constructed,
 * because the constructor retains and assigns those static materials. The dotted mesh is always
 * visible and is the click target; it raises Clicked with the event id only while the sticker is
 * enabled. Unlock reveals a locked sticker and pulses the picture's brightness, while Flash and
 * StopFlashing drive a separate Flasher on the same picture.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
  public class Sticker : IDisposable
  {
    /// <summary>
    /// Shared by every sticker. Their render queues layer the parts: dots 9000, picture 9001,
    /// outline 9002, icon and tape 9004, and the reputation label 9005.
    /// </summary>
    private static Materialis dotsMaterial;
    private static Materialis iconMaterial;
    private static Materialis outlineMaterial;
    private static Materialis pictureMaterial;
    private static Materialis tapeMaterial;

    private readonly IInstance bronze;
    private readonly IInstance dots;
    private readonly Flasher   flasher;
    private readonly IInstance gold;
    private readonly IInstance icon;
    private readonly IInstance logo;
    private readonly IInstance outline;
    private readonly IInstance picture;
    private readonly Label     reputationLabel;
    private readonly IInstance silver;
    private readonly IInstance tape;

    /// <summary>
    /// Dots, icon and outline draw from the StickersBase texture with alpha. Picture and tape use
    /// the supplied texture, with the picture drawn opaque.
    /// </summary>
    public static void CreateMaterials(ITexturino texturino)
    {
      dotsMaterial              = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.CareerMode.StickersBase);
      dotsMaterial.RenderQueue  = 9000;
      iconMaterial              = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.CareerMode.StickersBase);
      iconMaterial.RenderQueue  = 9004;
      outlineMaterial           = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.CareerMode.StickersBase);
      outlineMaterial.RenderQueue = 9002;
      pictureMaterial           = new Materialis(Assets.Shaders.SelfIllum, texturino);
      pictureMaterial.RenderQueue = 9001;
      tapeMaterial              = new Materialis(Assets.Shaders.AlphaSelfIllum, texturino);
      tapeMaterial.RenderQueue  = 9004;
    }

    /// <summary>
    /// The label is placed in the tape's local space with a scale of 0.0011 and rotated to lie flat
    /// on it. Render queue 9005 draws it above the tape's 9004.
    /// </summary>
    private static Label CreateReputationLabel(IInstance parent, string text)
    {
      var label = Label.Create(
        "ReputationLabel",
        text,
        null,
        Assets.Fonts.CooperBlackBt,
        26f,
        parent,
        new Point(0f, 0f),
        null,
        null,
        null,
        Color.white,
        null,
        85f,
        null,
        TextAnchor2.MiddleCenter,
        TextAlignment2.Center,
        TextOverflowX.ScaledThenHidden,
        null,
        null,
        null,
        (float)(SX)1f,
        ColorExtensions.FromRGBA(50f, 50f, 50f, 255f),
        null,
        null,
        null,
        null,
        parent.Layer,
        true
      );

      label.GameObject.GetComponent<Renderer>().material.renderQueue = 9005;

      label.LocalPosition = new Vector3(-0.0259f, 0f, 0.0722f);
      label.LocalScale = new Vector3(0.0011f, 0.0011f, 0.0011f);
      label.LocalRotation = new Vector3(90f, 270f, 0f).ToQuaternion();

      return label;
    }

    public Sticker(StickerViewModel model, IInstance content, string name)
    {
      EventId = model.Id;

      dots    = content.FindChild("STICKERS_DOTTED/" + name.Fill("sticker_dots"));
      icon    = content.FindChild("ICONS/" + name.Fill("icon"));
      logo    = content.FindChild("LOGOS/" + name.Fill("logo"));
      outline = content.FindChild("STICKERS_OUTLINES/" + name.Fill("sticker_outline"));
      picture = content.FindChild("STICKERS_PICTURES/" + name.Fill("sticker_pic"));
      tape    = content.FindChild("STICKYTAPE/" + name.Fill("stickytape"));
      bronze  = content.FindChild("MEDALS_BRONZE/" + name.Fill("medal_bronze"));
      silver  = content.FindChild("MEDALS_SILVER/" + name.Fill("medal_silver"));
      gold    = content.FindChild("MEDALS_GOLD/" + name.Fill("medal_gold"));

      // Each construction retains a shared material once; Dispose releases them.
      dotsMaterial.Retain();
      // The dots stay enabled whether or not the sticker is available, so the sticker always has a
      // clickable shape.
      dots.AddMaterial(dotsMaterial);
      dots.Enable();

      outlineMaterial.Retain();
      outline.AddMaterial(outlineMaterial);
      outline.Disable();

      // The MeshCollider gives the click listener a surface to hit. Dispose removes both the
      // collider and the listener.
      dots.AddComponent<MeshCollider>();
      dots.AddClickListener(OnClick);

      iconMaterial.Retain();
      icon.AddMaterial(iconMaterial);
      icon.Disable();

      pictureMaterial.Retain();
      picture.AddMaterial(pictureMaterial);
      picture.Disable();

      logo.Disable();

      tapeMaterial.Retain();
      tape.AddMaterial(tapeMaterial);
      tape.Disable();

      // The medals reuse iconMaterial without retaining it again, so Dispose's single release
      // balances the single retain above.
      bronze.AddMaterial(iconMaterial);
      bronze.Disable();

      silver.AddMaterial(iconMaterial);
      silver.Disable();

      gold.AddMaterial(iconMaterial);
      gold.Disable();

      reputationLabel = CreateReputationLabel(tape, model.Reputation);

      // An unavailable sticker keeps only its dots visible until Unlock is called.
      if (model.Available)
        Enable(model);

      flasher = new Flasher(picture, 1000, 0.6f, 1f, 1.4f, 1f);
    }

    /// <summary>
    /// Starting with an empty delegate lets OnClick raise the event without a null check.
    /// </summary>
    public event Action<int> Clicked = delegate {};

    public bool Enabled { get; private set; }

    public int EventId { get; private set; }

    /// <summary>
    /// Each static material is released once, matching the single retain each one received in the
    /// constructor.
    /// </summary>
    public void Dispose()
    {
      dots.RemoveComponent<MeshCollider>();
      dots.RemoveClickListener();

      reputationLabel.DisposeIfNotNull();

      dotsMaterial.ReleaseIfNotNull();

      iconMaterial.ReleaseIfNotNull();

      outlineMaterial.ReleaseIfNotNull();

      pictureMaterial.ReleaseIfNotNull();

      tapeMaterial.ReleaseIfNotNull();

      flasher.DisposeIfNotNull();
    }

    public void Flash()
    {
      flasher.Flash().Asynchronously();
    }

    public void Unlock()
    {
      // Calling this on a sticker that is already enabled does nothing, so the flash is not
      // replayed.
      if (Enabled)
        return;

      Enabled = true;

      // Unlock reveals the icon unconditionally and never shows medals, unlike the model-driven
      // Enable.
      outline.Enable();
      picture.Enable();
      icon.Enable();
      tape.Enable();

      FlashPicture();
    }

    /// <summary>
    /// Used only at construction. The icon and each medal follow the model's flags.
    /// </summary>
    private void Enable(StickerViewModel model)
    {
      Enabled = true;

      outline.Enable();
      picture.Enable();
      tape.Enable();

      if (model.DisplayIcon)
        icon.Enable();

      if (model.DisplayBronzeMedal)
        bronze.Enable();

      if (model.DisplaySilverMedal)
        silver.Enable();

      if (model.DisplayGoldMedal)
        gold.Enable();
    }

    private void FlashPicture()
    {
      // A temporary material with the multiplier shader copies the picture's texture, so
      // brightness can be raised without touching the shared material.
      var picMat = new Material(Assets.Shaders.SelfIllumColourMultiplier) {mainTexture = pictureMaterial.Material.mainTexture};

      picture.GameObject.GetComponent<Renderer>().material = picMat;

      var temp1 = new EmptyInstance("Temp1");
      var temp2 = new EmptyInstance("Temp2");

      // Each tween runs on its own throwaway EmptyInstance, which destroys itself when done. This
      // one raises the multiplier from 1 to 1.4 after a 0.3 second delay.
      temp1.ValueTo(1f, 1.4f, (i, v) => picMat.SetFloat("_Multiplier", v), () => temp1.Destroy(), delay: 0.3f);

      // This tween brings the multiplier back from 1.4 to 1. On completion it destroys the
      // temporary material and restores the shared picture material.
      temp2.ValueTo(1.4f, 1f, (i, v) => picMat.SetFloat("_Multiplier", v), () =>
      {
        temp2.Destroy();
        picMat.Destroy();

        picture.GameObject.GetComponent<Renderer>().material = pictureMaterial.Material;
      }, 0.35f, 0.3f);
    }

    private void OnClick(IInstance instance, Vector3 hitPoint)
    {
      // Clicks on a locked sticker's dots are ignored.
      if (Enabled)
        Clicked(EventId);
    }

    public void StopFlashing()
    {
      flasher.Stop();
    }
  }
}
