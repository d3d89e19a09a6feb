/*
 * Builds a clickable 3D menu item from three parts: a named GameObject with a mesh, an unshadowed
 * renderer using one material, and a child cube whose box collider raises Clicked. Reset restores
 * the starting position, rotation, scale, material and input. Select swaps the renderer's shader
 * until the next Reset. CreateMaterial makes a self-illuminated material with a solid light map
 * for a texture.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets {
  public class MenuOption : Instance {
    private readonly Quaternion colliderRotation;
    private readonly Material material;
    private readonly Vector3 startingPosition;
    private readonly Quaternion startingRotation;
    /// <summary>
    /// Starts as an empty handler so the click listener can invoke it when nothing has subscribed.
    /// </summary>
    private Action<MenuOption> clicked = a => {};
    private BoxCollider collider;
    private MeshRenderer renderer;

    public static Material CreateMaterial(Texture texture) {
      var material = new Material(Assets.Shaders.SelfIllum);
      material.SetTexture("_MainTex", texture);
      material.SetTexture("_LightMap", Assets.Textures.SolidLight);
      return material;
    }

    public MenuOption(
        string name,
        IInstance parent,
        Mesh mesh,
        Vector3 startingPosition,
        Quaternion startingRotation,
        Material material,
        Quaternion colliderRotation,
        Layer layer = null) {
      this.colliderRotation = colliderRotation;
      this.startingPosition = startingPosition;
      this.startingRotation = startingRotation;
      this.material = material;
      GameObject = new GameObject(name) { layer = (int)layer.OrDefault() };
      Parent = parent;
      // The renderer must exist before AddCollider, which sizes the collider from the renderer's
      // bounds, and before Reset, which assigns its materials.
      AddMeshFilter(mesh);
      AddMeshRenderer();

      AddCollider();
      Reset();
    }

    public IInstance Collider { get; private set; }

    public event Action<MenuOption> Clicked {
      add { clicked += value; }
      remove { clicked -= value; }
    }

    public void AnimateOut() {
      this.MoveTo(
          easeType: iTween.EaseType.linear,
          time: 0.3f,
          x: 8);
    }

    public void DisableInput() {
      collider.enabled = false;
    }

    public void EnableInput() {
      collider.enabled = true;
    }

    public void Reset() {
      // Stops running tweens first so an in-flight AnimateOut cannot move the option after its
      // position is restored.
      this.StopAllTweens(true);
      Position = startingPosition;
      Rotation = startingRotation;
      LocalScale = M.DefaultScale;
      // Reassigning the original material drops the per-renderer copy whose shader Select changed
      // through renderer.material.
      renderer.materials = new[] { material };
      EnableInput();
    }

    public MenuOption Select() {
      renderer.material.shader = Assets.Shaders.AlphaSelfIllumGreyScale;
      return this;
    }

    private void AddCollider() {
      Collider = Assets.Prefabs.Cube.Instantiate(Vector3.zero);
      Collider.GameObject.transform.parent = GameObject.transform;
      Collider.GameObject.transform.localPosition = Vector3.zero;
      collider = Collider.AddComponent<BoxCollider>();
      Collider.LocalRotation = colliderRotation;
      Collider.AddClickListener((i, v) => { clicked(this); });

      var rendererSize = renderer.bounds.size;
      // Width is the horizontal diagonal of the renderer bounds, height their Y size, and depth
      // zero; bounds of 3 by 1 by 4 give a collider 5 wide, 1 high and 0 deep.
      collider.size = collider.size.SetXYZ((x, y, z)
          => new Vector3(
              ((rendererSize.x * rendererSize.x) + (rendererSize.z * rendererSize.z)).Sqrt(),
              (rendererSize.y * rendererSize.y).Sqrt(),
              0));
    }

    private void AddMeshFilter(Mesh mesh) {
      AddComponent<MeshFilter>().mesh = mesh;
    }

    private void AddMeshRenderer() {
      renderer = AddComponent<MeshRenderer>();
      renderer.castShadows = false;
      renderer.receiveShadows = false;
      renderer.useLightProbes = false;
      renderer.materials = new[] { material };
    }
  }
}
