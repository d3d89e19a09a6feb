using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public struct YK
    {
        public YK(float width, float height)
            : this()
        {
            CB = height;
            DB = width;
        }

        public float CB { get; set; }

        public float DB { get; set; }

        public static Rect EB(YK size)
        {
            return new Rect(0, 0, size.DB, size.CB);
        }

        public static YK EB(Rect rect)
        {
            return new YK(rect.width, rect.height);
        }

        public static implicit operator Rect(YK size)
        {
            return EB(size);
        }

        public static implicit operator YK(Rect rect)
        {
            return EB(rect);
        }
    }
}
