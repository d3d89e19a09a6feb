/*
 * Replaces a bat's rubber and handle with self-illuminated UV textures and keeps the bat on skin 0
 * while active.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers
{
  public class UVBatModifier : BatModifier
  {
    private IMaterialis uvRubberMaterialis;
    private IMaterialis uvHandleMaterialis;
    private Bat bat;


    public UVBatModifier(IDisposer disposer) : base(disposer) { }

    public override bool AllowSkinChange(int skinId)
    {
      // After OnBatSet the bat is on skin 0, so every change is refused; a bat on another skin may
      // only go back to 0.
      if (bat.SkinId == 0)
        return false;

      return skinId == 0;
    }

    protected override void OnBatSet(Bat bat)
    {
      this.bat = bat;
      bat.ChangeSkinTo(0);

      // Each material starts from a cached original texture and then has its main texture swapped
      // for the UV one; both are released before the base releases the cached textures.
      uvRubberMaterialis = new Materialis(Assets.Shaders.SelfIllum, skinRubberCachedTex).Retain();
      uvRubberMaterialis.SetMainTexture(Assets.Textures.BatModifiers.UV.Rubbers);

      uvHandleMaterialis = new Materialis(Assets.Shaders.SelfIllum, handleCachedTex).Retain();
      uvHandleMaterialis.SetMainTexture(Assets.Textures.BatModifiers.UV.Handle);
    }

    protected override void OnDispose()
    {
      uvRubberMaterialis.ReleaseIfNotNull();
      uvHandleMaterialis.ReleaseIfNotNull();
      base.OnDispose();
    }

    public override void Render()
    {
      rubber.GameObject.GetComponent<Renderer>().material = uvRubberMaterialis.Material;
      handle.GameObject.GetComponent<Renderer>().material = uvHandleMaterialis.Material;
    }
  }
}
