/*
 * Pairs a material with a position, both fixed at construction; the IMaterialis constructor reads
 * its Material property and passes it to the other constructor.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public class SpriteLocator
    {
        public SpriteLocator(IMaterialis material, Point position) : this(material.Material, position)
        {            
        }

        public SpriteLocator(Material material, Point position)
        {
            this.material = material;
            this.position = position;
        }

        public Material Material
        {
            get { return material; }
        }

        public Point Position
        {
            get { return position; }
        }

        private readonly Material material;
        private readonly Point position;
    }
}
