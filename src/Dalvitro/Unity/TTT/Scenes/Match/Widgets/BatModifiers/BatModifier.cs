/*
 * Base class for effects that change a bat's look. SetBat must be called first. It finds the
 * handle, rubber and skin parts, keeps their shared materials and retains their main textures,
 * then calls OnBatSet so subclasses can build on those caches. OnDispose releases the retained
 * textures.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers
{
  public abstract class BatModifier : YObject, IBatModifier
  {
    protected IInstance handle { get; private set; }
    protected Material handleCachedMaterial { get; private set; }
    protected ITexturino handleCachedTex { get; private set; }
    protected IInstance rubber { get; private set; }
    protected Material rubberCachedMaterial { get; private set; }
    protected IInstance skin { get; private set; }
    protected Material skinRubberCachedMaterial { get; private set; }
    protected ITexturino skinRubberCachedTex;


    protected BatModifier(IDisposer disposer) : base(disposer) { }

    public void SetBat(Bat bat)
    {
      handle = bat.Inner.FindChild("Handle");
      rubber = bat.Inner.FindChild("Rubber");
      skin = bat.Inner.FindChild("Skin");

      // Cache original rubber material
      handleCachedMaterial = handle.GameObject.GetComponent<Renderer>().sharedMaterial;
      skinRubberCachedMaterial = skin.GameObject.GetComponent<Renderer>().sharedMaterial;
      rubberCachedMaterial = rubber.GameObject.GetComponent<Renderer>().sharedMaterial;

      // Both retained textures are released in OnDispose; the skin part's texture is used when the
      // skin exists, otherwise the rubber's.
      handleCachedTex = new Texturino(handleCachedMaterial.mainTexture).Retain();
      skinRubberCachedTex = skin.Exists() ? new Texturino(skinRubberCachedMaterial.mainTexture).Retain() : new Texturino(rubberCachedMaterial.mainTexture).Retain();

      // Called last so overrides see every cached material and texture.
      OnBatSet(bat);
    }

    /// <summary>
    /// By default every skin change is allowed, and Render and Unrender do nothing.
    /// </summary>
    public virtual bool AllowSkinChange(int skinId)
    {
      return true;
    }

    public virtual void Render()
    {
    }

    public virtual void Unrender(Action onComplete = null)
    {
    }

    protected virtual void OnBatSet(Bat bat) { }

    protected override void OnDispose()
    {
      handleCachedTex.ReleaseIfNotNull();
      skinRubberCachedTex.ReleaseIfNotNull();
    }
  }
}
