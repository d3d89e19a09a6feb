using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface SM : IDisposable, WD<SM>
    {
        Vector2 ZB { get; set; }

        UnityEngine.Material VB { get; }

        int AC { get; set; }

        SM BC(string name, Color color);

        SM CC(string name, float f);

        SM EC(string name, NN texture);
    }
}
