using Dalvitro.Unity.Widgets;

using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets {
  public partial class Panel {
    /// <summary>
    /// width and height count tiles, so the panel's Size is in the atlas' scaled pixels; the
    /// normalised tile mesh is stretched to it.
    /// </summary>
    protected Panel(string name, Point position, int width, int height, Material material, IInstance parent, float zIndex, Material opacityMaterial = null)
      : base(name, null, position, parent, null, zIndex) {
      textureSize = new SSize(material.mainTexture.width, material.mainTexture.height);
      Size = CalculateSize(width, height);
      tiles = new StandardInstance(new GameObject("Tiles"), "Tiles", Layer) { Parent = this };
      CreateMesh(width, height);
      tiles.GameObject.AddComponent<MeshRenderer>().sharedMaterial = material;
      Material = material;
      tiles.LocalScale = new Vector3(Size.Width, Size.Height, 1f);
      if(opacityMaterial != null) {
        AddOpacity(opacityMaterial);
      }
    }
  }
}
