/*
 * Builds one 3D bat for a selector carousel: it instantiates the model for the given index, places
 * it at a fixed radius and height, attaches a BatRotator, and gives the handle and rubber their
 * own retained materials, using a greyscale shader and an attached lock prefab when the bat is
 * locked. AnimateIn drops the bat to y 0, staggered by index, and only when that move completes
 * does it enable the rotator's translation. AnimateOut disables the rotator and lifts the bat back
 * to height 5. Dispose disposes the instance and releases both materials.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Behaviours;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets.BatSelector
{
  public class Bat : IDisposable
  {
    private readonly BatRotator    batRotator;
    private readonly IMaterialis   handleMaterial;
    private readonly int           index;
    private readonly IInstance     inner;
    private readonly IMaterialis   rubberMaterial;
    /// <summary>
    /// Local x offset from the parent; bats start 5 units above their rest height and fall in
    /// during AnimateIn.
    /// </summary>
    private const    float         radius       = 0.838f;
    private const    int           startingHeight = 5;

    public Bat(int index, bool locked, IInstance parent, Func<float> getYrot, Layer layer)
    {
      var prefab = Assets.Models.Bat(index);
      inner = prefab.Instantiate(null, null, null, layer, "Bat" + index, parent, null, true);
      this.index = index;

      inner.LocalPosition = new UnityEngine.Vector3(radius, startingHeight, 0);
      inner.SetLocalScale(0.82f, 0.82f, 0.82f);
      inner.SetRotation(0, 270, 180);

      batRotator  = inner.AddComponent<BatRotator>();

      // Locked bats get the greyscale shader on both handle and rubber.
      var shader = locked ? Assets.Shaders.AlphaSelfIllumGreyScale : Assets.Shaders.SelfIllum;
      handleMaterial = new Materialis(shader, Assets.Textures.Bats.Handles(index)).Retain();
      handleMaterial.RenderQueue = RenderQueue.HumanBat;
      rubberMaterial = new Materialis(shader, Assets.Textures.Bats.Rubbers(index)).Retain();
      rubberMaterial.RenderQueue = RenderQueue.HumanBat;

      // Child names are one-based and two-digit, so index 0 looks up "bat01_handle" and index 9
      // looks up "bat10_handle".
      var num = index + 1;
      var handle = inner.FindChild("bat{0:00}_handle".Fill(num));
      var rubber = inner.FindChild("bat{0:00}_rubber".Fill(num));
      var skin = inner.FindChild("bat{0:00}_skin".Fill(num));
      handle.AddMaterial(handleMaterial);
      rubber.AddMaterial(rubberMaterial);
      skin.Disable();

      if (locked) AddLock(layer);

      batRotator.Index = index;
      batRotator.GetYrot = getYrot;

      inner.ForceOffScreenLoad(Instances.Common.Camera);
    }

    public void AnimateIn(Action onComplete)
    {
      batRotator.Enable();
      // The delay of 0.125 × index staggers the drops, so bat 3 starts 0.375 after bat 0;
      // translation is enabled only after the bat lands at y 0.
      inner.MoveTo(0.125f*index, iTween.EaseType.easeOutQuad, true, null, null, 0.3f, y: 0f, onComplete: () =>
      {
        batRotator.EnableTranslation();
        onComplete();
      });
    }

    /// <summary>
    /// The index parameter hides the field, so the stagger follows the caller's order, e.g. 4 gives
    /// a 0.2 delay; tweens are stopped first so an unfinished AnimateIn does not fight the lift.
    /// </summary>
    public void AnimateOut(int index, Action onComplete)
    {
      batRotator.Disable();
      inner.StopAllTweens()
        .MoveTo(0.05f * index, iTween.EaseType.easeInQuad, true, null, null, 0.2f, y: 5, onComplete: onComplete);
    }

    public void Dispose()
    {
      inner.DisposeIfNotNull();
      handleMaterial.ReleaseIfNotNull();
      rubberMaterial.ReleaseIfNotNull();
    }

    private void AddLock(Layer layer)
    {
      var lockInst = Assets.Prefabs.MainMenu.BatLockWithShadow.Instantiate(null, null, null, null, null, inner, null, false);
      lockInst.LocalPosition = new UnityEngine.Vector3(0.092f, -0.189f, -0.012f);
      lockInst.LocalRotation = new UnityEngine.Vector3(359, 270, 180).ToQuaternion();

      lockInst.FindChild("LOCK").Layer = layer;
      lockInst.FindChild("SHADOW").Layer = layer;
      // Changing sharedMaterial affects every renderer that shares it; the shadow is queued one
      // step after the bat materials.
      lockInst.FindChild("SHADOW").GameObject.GetComponent<MeshRenderer>().sharedMaterial.renderQueue = RenderQueue.HumanBat+1;
    }
  }
}
