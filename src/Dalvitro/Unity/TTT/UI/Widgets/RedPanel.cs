/*
 * Red panel variant. Its static constructor builds one material from the shared panel shader and
 * red atlas, and every instance passes that material to Panel with no opacity material.
 */
using Dalvitro.Unity.Widgets;

using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets {
  public class RedPanel : Panel {
    public static readonly Material SourceMaterial;
    static RedPanel() {
      SourceMaterial = new Material(shader);
      SourceMaterial.mainTexture = Assets.Textures.Atlases.Panels.RedAtlas;
    }
    public RedPanel(string name, Point position, int width, int height, IInstance parent = null, float zIndex = 0f) : base(name, position, width, height, SourceMaterial, parent, zIndex, null) {
    }
  }
}
