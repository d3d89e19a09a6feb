/*
 * Carries the bat-at-rest, camera and watch-me positions handed over when returning to the main
 * menu; each is set once in the constructor and is read-only from outside.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu
{
    /// <summary>
    /// Positions handed over when returning to the main menu.
    /// </summary>
    public class ReturnToMainMenuData
    {
        public ReturnToMainMenuData(Vector3 batAtRestPosition, Vector3 cameraPosition, Vector3 watchMePosition)
        {
            BatAtRestPosition = batAtRestPosition;
            CameraPosition = cameraPosition;
            WatchMePosition = watchMePosition;
        }

        public Vector3 BatAtRestPosition { get; private set; }

        public Vector3 CameraPosition { get; private set; }

        public Vector3 WatchMePosition { get; private set; }
    }
}
