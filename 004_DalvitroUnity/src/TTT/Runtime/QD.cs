using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface QD : IDisposable, PD
    {
        CM ML { get; }

        IList<QD> NL { get; }

        bool OL { get; set; }

        WJ PL { get; set; }

        Vector3 QL { get; set; }

        Quaternion RL { get; set; }

        string TL { get; set; }

        QD UL { get; set; }

        Vector3 VL { get; set; }

        KN WL { get; }

        Quaternion XL { get; set; }

        Vector3 YL { get; set; }

        float ZL { get; set; }

        float AM { get; set; }

        float BM { get; set; }

        bool CM { get; }

        bool DM { get; set; }

        float EM { get; set; }

        float FM { get; set; }

        float GM { get; set; }

        A IM<A>() where A : Component;

        void JM(float a = 0f);

        QD KM(float a = 0f);

        QD LM(float a = 0f);

        void MM(Action<QD> a);

        QD NM();

        void OM(QD a);

        QD PM();

        public static bool TR(QD a, QD b)
        {
            return Equals(a, b);
        }

        public static bool UR(QD a, QD b)
        {
            return !Equals(a, b);
        }
    }
}
