using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public struct QG
    {
        public static readonly QG HB = new QG(0f, 0f);

        public QG(float x, float y)
            : this()
        {
            BB = x;
            CB = y;
        }

        public float BB { get; set; }

        public float CB { get; set; }

        public static Vector3 LB(QG a)
        {
            return new Vector3(a.BB, a.CB, 0f);
        }

        public static QG LB(Vector3 a)
        {
            return new QG(a.x, a.y);
        }

        public static QG MB(QG a, QG b)
        {
            return new QG(a.BB + b.BB, a.CB + b.CB);
        }

        public static implicit operator Vector3(QG a)
        {
            return LB(a);
        }

        public static implicit operator QG(Vector3 a)
        {
            return LB(a);
        }

        public static QG operator +(QG a, QG b)
        {
            return MB(a, b);
        }
    }
}
