/*
 * Base for picking and showing the target zone: subclasses fill scenarios with one weighted list
 * per difficulty, and ShowFor draws a random scenario from the list for the given level and shows
 * it on a single Zone. Configure must run first, because it creates the Zone that the other
 * methods use. When a zone is already visible, it flashes and hides before the new one appears.
 * The draw tries not to repeat the scenario already on show.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;
using Sides = Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns.Sides;

#pragma warning disable 0414

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public abstract class ZonePlacementController : IDisposable
    {
        protected readonly ZoneData eigth____ = new ZoneData(new Vector2(1.20f, 2.00f), new Vector2(0.64f, 1.15f),
                                                             new Vector2(1.862f, 3.40f), new Vector2(1.25f, 2.20f));

        protected readonly ZoneData half_____ = new ZoneData(new Vector2(2.23f, 3.85f), new Vector2(1.25f, 2.27f),
                                                             new Vector2(1.25f, 2.27f), new Vector2(2.49f, 4.45f));

        protected readonly ZoneData quarterH_ = new ZoneData(new Vector2(2.23f, 2.00f), new Vector2(1.25f, 1.15f),
                                                             new Vector2(1.25f, 3.40f), new Vector2(2.49f, 2.20f));

        protected readonly ZoneData quarterV_ = new ZoneData(new Vector2(1.20f, 3.85f), new Vector2(0.64f, 2.27f),
                                                             new Vector2(1.862f, 2.27f), new Vector2(1.25f, 4.45f));

        protected readonly ZoneData sixteenth = new ZoneData(new Vector2(1f, 1f), new Vector2(0.515f, 2.26f),
                                                             new Vector2(1.998f, 3.997f), new Vector2(1f, 1f));

        private Zone zone;
        private ZoneScenario currentScenario;
        /// <summary>
        /// Indexed by difficulty; a subclass constructor must assign it before ShowFor is called.
        /// </summary>
        protected WeightedList<ZoneScenario>[] scenarios;


        protected static Weighted<ZoneScenario> CreateWeighted(int weight, ZoneScenario scenario)
        {
            return new Weighted<ZoneScenario>(weight, scenario);
        }


        /// <summary>
        /// Creates the Zone and hands it the callback; returns itself so it can be chained.
        /// </summary>
        public ZonePlacementController Configure(Action<IBall> onBallHitZone)
        {
            zone = new Zone(onBallHitZone);

            return this;
        }

        /// <summary>
        /// DisposeIfNotNull lets Dispose run even when Configure was never called.
        /// </summary>
        public void Dispose()
        {
            zone.DisposeIfNotNull();
        }

        public ZoneTarget GetZoneTarget()
        {
            return zone.Target;
        }

        public void ShowFor(int difficulty)
        {
            // Levels past the end reuse the last list. Example: the club controller has 5 lists,
            // so difficulty 7 uses list 4.
            var difScenarios = difficulty > (scenarios.Length-1) ? scenarios[scenarios.Length-1] : scenarios[difficulty];

            if (zone.IsVisible)
            {
                // The chain runs ShowZone only after FlashAndHide finishes.
                Start.With(zone.FlashAndHide)
                    .Then(() => ShowZone(difScenarios))
                    .Run();
            }
            else
            {
                ShowZone(difScenarios);
            }
        }
        private void ShowZone(WeightedList<ZoneScenario> difScenarios) {
            
            // Redraws while the pick equals the scenario on show, for at most 30 draws, after
            // which a repeat is accepted. A list with one scenario is never redrawn.
            int count = 0;
            ZoneScenario zScenario;
            do {
                zScenario = difScenarios.GetRandom();
            } while (++count < 30 && difScenarios.Count > 1 && zScenario == currentScenario);

            // Remembered so that the next ShowZone call can avoid repeating it.
            currentScenario = zScenario;

            zone.Show(zScenario.Size, zScenario.Position, zScenario.ColliderSize);
        }
    }
}
