/*
 * Adds a single infinity sprite at a fixed pixel position under the given parent, using the
 * caller's material. Clear does nothing, so the sprite is not removed here.
 */
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class InfinityEventDecoration : EventDecoration
    {
        public InfinityEventDecoration()
        {
        }

        public void Create(Element parent, MaterialInstance material)
        {
            const string kInfinity = "Infinity";

            SpriteWidget.Create(material.Material, EventSprites.Infinity, null, kInfinity, (Coordinate)new PixelPoint(493.0f, 102.0f), null, 30.0f, parent, 1.0f, default(WidgetAnchor), 1.0f);
        }

        public void Clear()
        {
        }
    }
}
