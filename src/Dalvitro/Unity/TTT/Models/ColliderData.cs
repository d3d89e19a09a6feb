
/*
 * Holds the width, length and height of a box collider; the constructor sets all three once and no
 * member changes them afterwards.
 */
namespace Dalvitro.Unity.TTT.Models
{
    public struct ColliderData
    {
        public ColliderData(float width, float length, float height)
            : this()
        {
            this.Width = width;
            this.Length = length;
            this.Height = height;
        }

        public float Height { get; private set; }

        public float Length { get; private set; }

        public float Width { get; private set; }
    }
}
