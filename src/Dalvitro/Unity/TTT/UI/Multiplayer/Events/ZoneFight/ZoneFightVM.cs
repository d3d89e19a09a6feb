/*
 * Supplies the camera setup for the zone fight event: a fixed camera position over the table, the
 * shared watch position from Environment, and a field of view chosen per screen aspect ratio.
 */
using Dalvitro.Unity.TTT.UI.Multiplayer.Events.Common;
using Dalvitro.Unity.Widgets;

using UnityEngine;

using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.Events.ZoneFight
{
    public class ZoneFightVM : EventVM
    {
        public ZoneFightVM()
        {
            CameraAtTablePosition = new Vector3(0f, 6.74f, -12.18f);
            WatchMeAtTablePosition = Environment.WatchMeAtTablePosition;
            FieldOfView = Resolution.SwitchAR<float>(40f, 40f, 45f, 40.5f, null, null, null, null, null, 40.5f, null);
        }
    }
}
