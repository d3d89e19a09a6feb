/*
 * Event details child view created under a parent instance with a Unity Material.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
    public interface IEventDetailsChildView
    {
        void Create(IInstance parent, Material material);
    }
}
