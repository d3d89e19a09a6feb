/*
 * Moves between Unity scenes with a fade: music and screen fade over the same time while loading
 * text shows, and only when the screen fade finishes does the switch run tidyUp and load the
 * scene. WithAdTo puts an advert between the fade and the load.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.RemoteConfig;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT
{
    public static class SwitchLevel
    {
        /// <summary>
        /// The default of 1.1 seconds is used for both the music fade and the screen fade.
        /// </summary>
        public static void To(Levels level, Action tidyUp = null, float time = 1.1f)
        {
            MusicPlayer.Instance.FadeOut(time);

            Screen2.DisplayLoadingText(0.6f, 0.3f);

            Screen2.FadeOut(
                () => Switch(level, tidyUp),
                time
            );
        }

        public static void WithAdTo(Levels level, IRemoteConfigAdvertBridge advertBridge, AdPlacement adPlacement, Action tidyUp = null, float time = 1.1f)
        {
            Action showAd = () => {
                advertBridge.ShowAdForPlacement(adPlacement, () => {
                    // The load waits for the ad's completion callback, so the scene only changes
                    // once that callback runs.
                    Switch(level, tidyUp);
                }, null);
            };

            MusicPlayer.Instance.FadeOut(time);

            Screen2.DisplayLoadingText(0.6f, 0.3f);

            Screen2.FadeOut(
                showAd,
                time
            );
        }

        static void Switch(Levels level, Action tidyUp)
        {
            var theEnum = level;

            if (tidyUp != null)
            {
                tidyUp();
            }

            // The Levels value is cast to its integer and used as the scene's build index, so enum
            // values must match the build order.
            Application.LoadLevel((int)theEnum);
        }

        static void ShowTargetedAdConsent(Action onComplete)
        {
            if (Settings.History.ShownTargetedAdsConsentPrompt)
            {
                onComplete();
                return;
            }

            SL.Get<IScreenFactory>().CreateTargetedAdsConsent(
                onComplete
            ).PrepareAndDisplay(null);

            // Marked as shown as soon as the prompt is opened, before the player answers it.
            Settings.History.ShownTargetedAdsConsentPrompt = true;
        }
    }
}
