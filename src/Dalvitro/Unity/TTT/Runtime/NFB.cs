using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A bat in the scene: IO is its view, QO is raised when it hits a ball, RO drives its motion
    /// and SO tells whether it stands past a line.
    /// </summary>
    public interface NFB : QD
    {
        event Action<FJD> QO;

        QD IO { get; }

        APB RO { get; set; }

        void LO(AFB value);

        void NO(Action callback = null);

        bool SO(float line);

        void TO(float first, float second);
    }
}
