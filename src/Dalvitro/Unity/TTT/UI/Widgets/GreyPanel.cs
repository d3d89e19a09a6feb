/*
 * Follows the black panel's pattern with the grey atlas, but keeps the shared material private and
 * lets parent be omitted, defaulting to null.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widgets
{
    public class GreyPanel : Panel
    {
        private static readonly Material material;

        static GreyPanel()
        {
            material = new Material(Panel.shader);
            material.mainTexture = Assets.Textures.Atlases.Panels.GreyAtlas;
        }
        
        public GreyPanel(string name, Point position, int width, int height, Dalvitro.Unity.Widgets.IInstance parent = null, float zIndex = 0)
            : base(name, position, width, height, material, parent, zIndex) { }
    }
}
