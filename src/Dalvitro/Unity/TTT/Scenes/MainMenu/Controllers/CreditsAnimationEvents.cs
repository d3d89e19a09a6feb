/*
 * Plays the CreditsFlip sound effect whenever PlaySound is called; PublicAPI keeps it from being
 * flagged as unused.
 */
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
    public class CreditsAnimationEvents: MonoBehaviour
    {
        [PublicAPI]
        public void PlaySound()
        {
            Sfx.Effects.CreditsFlip().Play();
        }
    }
}
