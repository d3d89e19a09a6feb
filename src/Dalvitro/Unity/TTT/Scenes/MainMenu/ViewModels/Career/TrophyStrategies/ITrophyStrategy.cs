/*
 * Disposable trophy strategy whose trophies instance is write-only. Material, enabling and
 * positioning are separate calls.
 */
using Dalvitro.Unity.Widgets;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
  public interface ITrophyStrategy : IDisposable
  {
    IInstance Trophies
    {
      set;
    }

    void AddMaterial();
        void Enable();
        void PositionTrophy();
    }
}
