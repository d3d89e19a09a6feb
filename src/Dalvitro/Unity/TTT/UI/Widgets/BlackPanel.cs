/*
 * Gives every black panel one shared material, built once from the panel shader and the black
 * atlas, and hands it to the base panel.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets
{
    public class BlackPanel : Panel
    {
        public static readonly Material SourceMaterial;

        static BlackPanel()
        {
            SourceMaterial = new Material(Panel.shader);
            SourceMaterial.mainTexture = Assets.Textures.Atlases.Panels.BlackAtlas;
        }

        /// <summary>
        /// Parent has no default here, so callers must pass one.
        /// </summary>
        public BlackPanel(string name, Point position, int width, int height, Dalvitro.Unity.Widgets.IInstance parent, float zIndex = 0f) : base(name, position, width, height, SourceMaterial, parent, zIndex) { }
    }
}
