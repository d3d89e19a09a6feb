/*
 * Plays the boost spray sound each time PlaySound is called. If a scene object named BoostSpray
 * has a ParticleSystem, it also plays those particles.
 */
using UnityEngine;
using Lanrimex.Unity;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Runtime;
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Shop
{
    public class BoostAnimationEvents : MonoBehaviour
    {
        ParticleSystem particle_effects;
        [PublicAPI]
        public void PlaySound()
        {
            Sfx.Effects.BoostSpray().Play(0f);

            // The search runs only until a system is cached. If the object or component is
            // missing, the sound still plays and the search repeats on the next call.
            if (particle_effects == null)
            {
                var e = GameObject.Find("BoostSpray");
                if (e == null)
                {
                    return;
                }

                particle_effects = e.GetComponent<ParticleSystem>();
                if (particle_effects == null)
                {
                    return;
                }
                // Looping is switched off once, when the system is cached, so each Play runs a
                // single cycle.
                particle_effects.loop = false;
            }
            
            particle_effects.Play();
        }
    }
}
