/*
 * Width and height pair that converts both ways with a Unity Rect: a Dimensions becomes a Rect at
 * the origin, and a Rect loses its position.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public struct Dimensions
    {
        /// <summary>
        /// The this() call lets the auto-property setters run inside a struct constructor.
        /// </summary>
        public Dimensions(float width, float height)
            : this()
        {
            Height = height;
            Width = width;
        }

        public float Height { get; set; }

        public float Width { get; set; }

        public static Rect EB(Dimensions size)
        {
            return new Rect(0, 0, size.Width, size.Height);
        }

        public static Dimensions EB(Rect rect)
        {
            return new Dimensions(rect.width, rect.height);
        }

        public static implicit operator Rect(Dimensions size)
        {
            return EB(size);
        }

        public static implicit operator Dimensions(Rect rect)
        {
            return EB(rect);
        }
    }
}
