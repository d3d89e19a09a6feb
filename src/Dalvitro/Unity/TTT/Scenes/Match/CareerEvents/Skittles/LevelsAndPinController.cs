/*
 * Builds the skittle sequence model and turns each child whose name starts with "level_" into a
 * Level, ordered by name, keeping the index of the level in play. Begin shows the current level,
 * and NextLevel fades it out and then shows the next. Moving past the last level wraps to
 * startAtLevel and rebuilds the whole sequence first, so the wrapped levels start with fresh pins.
 * Pause and Resume reach every level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles
{
    public class LevelsAndPinController : IDisposable
    {
        readonly Action levelComplete;
        readonly Action onPinTipped;
        readonly int startAtLevel;
        int current;
        List<Level> levels;
        IInstance sequence;

        public LevelsAndPinController(int startAtLevel, Action onPinTipped, Action levelComplete)
        {
            this.startAtLevel = startAtLevel;
            this.onPinTipped = onPinTipped;
            this.levelComplete = levelComplete;
            CreateSequence(onPinTipped, levelComplete);
            current = startAtLevel;
        }

        public Pin[] CurrentPins
        {
            // Reads the list at current, which NextLevel updates straight away, before the
            // outgoing level has finished fading.
            get { return levels[current].Pins; }
        }

        public void Begin()
        {
            levels[current].AnimateIn();
        }

        public void Dispose()
        {
            sequence.DisposeIfNotNull();
            levels.ForEach(l => l.DisposeIfNotNull());
        }

        public int NextLevel()
        {
            var next = current + 1;
            var resetRequired = false;
            // With 5 levels and current at 4, next is 5, so it wraps to startAtLevel and marks the
            // sequence for rebuilding.
            if (next >= levels.Count)
            {
                next = startAtLevel;
                resetRequired = true;
            }
            levels[current].AnimateOut(() =>
            {
                if (resetRequired)
                {
                    // Runs after the fade and replaces both sequence and levels, so levels[next]
                    // below reads from the new list.
                    sequence.DisposeIfNotNull();
                    CreateSequence(onPinTipped, levelComplete);
                }
                levels[next].AnimateIn();
            });
            return current = next;
        }

        public void Pause()
        {
            levels.ForEach(l => l.Pause());
        }

        public void Resume()
        {
            levels.ForEach(l => l.Resume());
        }

        void CreateSequence(Action onPinTipped, Action levelComplete)
        {
            sequence = Assets.Models.Career.SkittleSequence.Instantiate();
            sequence.Position = new Vector3(-1.29f, 2.498f, 3.33f);
            sequence.SetRotationY(180);
            // Only transforms with the level_ prefix become levels, and each new level stays
            // hidden until AnimateIn.
            levels = sequence.GameObject.GetComponentsInChildren<Transform>().Where(t => t.name.StartsWith("level_"))
                .OrderBy(t => t.name)
                .Select(t => new Level(t.gameObject, onPinTipped, levelComplete)).ToList();
            foreach (var level in levels)
                level.Hide();
        }
    }
}
