/*
 * Builds the career-mode binder display from a prefab: it finds the club, national and
 * international binders, their shadow meshes and their click colliders, textures them, and wraps
 * each binder in a Binder. The constructor finishes with Reset, which strips input subscribers
 * from the colliders and lifts the whole rig upward. Click listeners are attached only by
 * EnableColliders. That runs either as the slide-in clip's callback in AnimateIn or straight after
 * Display jumps the clip to its end. Dispose releases the three retained binder materials and then
 * disposes the child instances before the root instance.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
  public class Binders : IDisposable
  {
    /// <summary>
    /// The prefab's default clip. AnimateIn plays it from the start, and Display skips it to its
    /// final pose.
    /// </summary>
    private readonly IAnimationClip animation;
    private readonly IInstance      club;
    /// <summary>
    /// Click targets kept separate from the binder meshes, so the front-face enable and disable
    /// methods toggle input without touching what is drawn.
    /// </summary>
    private readonly IInstance      colliderClub;
    private readonly IInstance      colliderInternational;
    private readonly IInstance      colliderNational;
    private readonly IInstance      instance;
    private readonly IInstance      international;
    private readonly IInstance      national;
    /// <summary>
    /// The club, international and national shadows all sit under the International branch, while
    /// each upper shadow sits under its own branch.
    /// </summary>
    private readonly IInstance      shadowClub;
    private readonly IInstance      shadowInternational;
    private readonly IInstance      shadowNational;
    private readonly IInstance      shadowUpperInternational;
    private readonly IInstance      shadowUpperNational;

    private readonly Action onClubClicked;
    private readonly Action onInternationalClicked;
    private readonly Action onNationalClicked;

    private readonly IMaterialis clubMaterial;
    private readonly IMaterialis internationalMaterial;
    private readonly IMaterialis nationalMaterial;

    /// <summary>
    /// Applies one material to the nine mesh paths every binder has. The two locked-part paths are
    /// textured only when a BINDER_MID_LOCKED child exists; otherwise the method returns after the
    /// common paths.
    /// </summary>
    private static void TextureBinder(IInstance binder, IMaterialis material)
    {
      binder.AddMaterial(material, "BINDER_BOT");
      binder.AddMaterial(material, "BINDER_BOT/BINDER_CLIP/CLIP_ANGLE");
      binder.AddMaterial(material, "BINDER_BOT/BINDER_CLIP/CLIP_ARM");
      binder.AddMaterial(material, "BINDER_BOT/BINDER_CLIP/CLIP_BASE");
      binder.AddMaterial(material, "BINDER_BOT/BINDER_CLIP/CLIP_MAIN");
      binder.AddMaterial(material, "BINDER_BOT/BINDER_CLIP/CLIP_TOPLIP");
      binder.AddMaterial(material, "BINDER_BOT/BINDER_MID");
      binder.AddMaterial(material, "BINDER_BOT/BINDER_MID/BINDER_TOP");
      binder.AddMaterial(material, "BINDER_BOT/PAPER_STACK");

      if (!binder.HasChild("BINDER_BOT/BINDER_MID_LOCKED"))
        return;

      binder.AddMaterial(material, "BINDER_BOT/BINDER_MID_LOCKED");
      binder.AddMaterial(material, "BINDER_BOT/BINDER_MID_LOCKED/BINDER_TOP_LOCKED");
    }

    public Binders(Action onClubClicked, Action onNationalClicked, Action onInternationalClicked)
    {
      this.onClubClicked          = onClubClicked;
      this.onNationalClicked      = onNationalClicked;
      this.onInternationalClicked = onInternationalClicked;

      instance = Assets.Prefabs.MainMenu.Binders.Instantiate(name: "Binders");
      // The instance is loaded against the common camera before any child lookups or material
      // assignments are made.
      instance.ForceOffScreenLoad(Instances.Common.Camera);

      animation = instance.Animation.DefaultClip;

      club          = instance.FindChild("Rotate/Club/BinderClub");
      international = instance.FindChild("Rotate/International/BinderInternational");
      national      = instance.FindChild("Rotate/National/BinderNational");

      // Each material is retained once here and released once in Dispose. TextureBinder shares it
      // across all of one binder's mesh paths.
      clubMaterial          = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.BinderClub).Retain();
      internationalMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.BinderInternational).Retain();
      nationalMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.BinderNational).Retain();

      TextureBinder(club, clubMaterial);
      TextureBinder(international, internationalMaterial);
      TextureBinder(national, nationalMaterial);

      shadowClub          = instance.FindChild("Rotate/International/ShadowClub");
      shadowInternational = instance.FindChild("Rotate/International/ShadowInternational");
      shadowNational      = instance.FindChild("Rotate/International/ShadowNational");

      shadowUpperInternational = instance.FindChild("Rotate/International/ShadowUpperInternational");
      shadowUpperNational      = instance.FindChild("Rotate/National/ShadowUpperNational");

      // Each shadow gets its own plain Unity material using the alpha-combine shader and its own
      // texture. These are not retained, so they take no part in the Retain and Release pairing.
      shadowClub.AddMaterial(new UnityEngine.Material(Assets.Shaders.AlphaSelfIllumAlphaCombine) {mainTexture = Assets.Textures.CareerMode.ShadowClub});
      shadowInternational.AddMaterial(new UnityEngine.Material(Assets.Shaders.AlphaSelfIllumAlphaCombine) {mainTexture = Assets.Textures.CareerMode.ShadowInternational});
      shadowNational.AddMaterial(new UnityEngine.Material(Assets.Shaders.AlphaSelfIllumAlphaCombine) {mainTexture = Assets.Textures.CareerMode.ShadowNational});
      shadowUpperInternational.AddMaterial(new UnityEngine.Material(Assets.Shaders.AlphaSelfIllumAlphaCombine) {mainTexture = Assets.Textures.CareerMode.ShadowUpperInternational});
      shadowUpperNational.AddMaterial(new UnityEngine.Material(Assets.Shaders.AlphaSelfIllumAlphaCombine) {mainTexture = Assets.Textures.CareerMode.ShadowUpperNational});

      colliderClub          = instance.FindChild("Rotate/Club/ColliderClub");
      colliderNational      = instance.FindChild("Rotate/National/ColliderNational");
      colliderInternational = instance.FindChild("Rotate/International/ColliderInternational");

      // The sticker texture is passed as a delegate, so it is read only when Binder invokes it and
      // not during construction.
      Club          = new Binder(club, "CLUB", TTT.Models.CareerLevel.Club, delegate { return Assets.Textures.CareerMode.StickersClub; });
      National      = new Binder(national, "NATIONAL", TTT.Models.CareerLevel.National, delegate { return Assets.Textures.CareerMode.StickersNational; });
      International = new Binder(international, "INTERNATIONAL", TTT.Models.CareerLevel.International, delegate { return Assets.Textures.CareerMode.StickersInternational; });

      // Reset must run last, after the colliders have been found, so the rig starts with no input
      // subscribers and raised above its resting height.
      Reset();
    }

    public Binder Club          { get; private set; }
    public Binder International { get; private set; }
    public Binder National      { get; private set; }

    public void AnimateIn()
    {
      // EnableColliders is passed as the clip's callback, so the binders cannot be clicked while
      // they are still sliding in. The sound starts at the same moment as the clip.
      animation
        .Play(0f, EnableColliders);

      Audio.Sfx.Effects.BindersSlideIn().Play(0f);
    }

    /// <summary>
    /// Turns off all three front-face colliders at once. EnableFrontFaceColliders undoes this.
    /// </summary>
    public void DisableFrontFaceColliders()
    {
      colliderClub.Disable(0f);
      colliderNational.Disable(0f);
      colliderInternational.Disable(0f);
    }

    /// <summary>
    /// The non-animated path: it jumps to the clip's final pose and makes the binders clickable
    /// immediately.
    /// </summary>
    public void Display()
    {
      animation.GotoEnd();
      EnableColliders();
    }

    /// <summary>
    /// The Binder wrapper is disposed first, then the retained materials, then the child instances,
    /// with the root instance last.
    /// </summary>
    public void Dispose()
    {
      Club.DisposeIfNotNull();

      clubMaterial.ReleaseIfNotNull();
      internationalMaterial.ReleaseIfNotNull();
      nationalMaterial.ReleaseIfNotNull();

      animation.DisposeIfNotNull();
      club.DisposeIfNotNull();
      international.DisposeIfNotNull();
      national.DisposeIfNotNull();
      instance.DisposeIfNotNull();
    }

    public void EnableFrontFaceColliders()
    {
      colliderClub.Enable(0f);
      colliderNational.Enable(0f);
      colliderInternational.Enable(0f);
    }

    /// <summary>
    /// Club shadows are paired with the national binder's upper shadow. Both fade to full alpha
    /// over the given time, and FadeOutClubShadows reverses exactly this pair.
    /// </summary>
    public void FadeInClubShadows(float time)
    {
      shadowClub.FadeTo(1f, time: time);
      shadowUpperNational.FadeTo(1f, time: time);
    }

    /// <summary>
    /// Uses a fixed 0.1 second fade and has no matching fade-out method.
    /// </summary>
    public void FadeInInternationalShadows()
    {
      shadowInternational.FadeTo(1f, time: 0.1f);
    }

    /// <summary>
    /// National shadows are paired with the international binder's upper shadow, mirroring the club
    /// pairing.
    /// </summary>
    public void FadeInNationalShadows(float time)
    {
      shadowNational.FadeTo(1f, time: time);
      shadowUpperInternational.FadeTo(1f, time: time);
    }

    public void FadeOutClubShadows(float time)
    {
      shadowClub.FadeTo(0f, time: time);
      shadowUpperNational.FadeTo(0f, time: time);
    }

    public void FadeOutNationalShadows(float time)
    {
      shadowNational.FadeTo(0f, time: time);
      shadowUpperInternational.FadeTo(0f, time: time);
    }

    /// <summary>
    /// The national and international binders are set independently. The club binder is never
    /// locked here.
    /// </summary>
    public void LockUnlockAsRequired(bool isNationalLocked, bool isInternationalLocked)
    {
      if (isNationalLocked)
        National.Lock();
      else
        National.Unlock();

      if (isInternationalLocked)
        International.Lock();
      else
        International.Unlock();
    }

    private void EnableColliders()
    {
      // Each listener ignores the instance and hit-point arguments and forwards to the callback
      // given to the constructor.
      colliderClub.AddClickListener((i, p) => onClubClicked());
      colliderNational.AddClickListener((i, p) => onNationalClicked());
      colliderInternational.AddClickListener((i, p) => onInternationalClicked());
    }

    private void Reset()
    {
      colliderClub.RemoveInputSubscriber();
      colliderNational.RemoveInputSubscriber();
      colliderInternational.RemoveInputSubscriber();

      // The offset is relative: a Y of 0 becomes 10. Reset is called only from the constructor, so
      // the rig is raised once.
      instance.Y += 10f;
    }
  }
}
