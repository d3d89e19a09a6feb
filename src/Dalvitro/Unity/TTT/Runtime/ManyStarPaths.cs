/*
 * Places one level prefab from XQ.SO.LO.MB.BB and builds an AnotherMissPath for each child
 * transform whose name starts with "level_", sorted by name. _current indexes the active level:
 * ActivatePath drops it, NextLevel fades it and drops the next one, and SubPaths exposes its
 * pieces. Every level gets the same per-piece and all-fallen callbacks, which are kept so a
 * rebuild can reuse them. Pause, Resume and Dispose go to every level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ManyStarPaths : IDisposable
    {
        private readonly Action _onAllDropped;
        private readonly Action _onPieceDropped;
        private readonly int _startLevel;
        private int _current;
        private List<AnotherMissPath> _paths;
        private QD _root;

        private static readonly Action<AnotherMissPath> dispose = p => UJ.AB(p);

        private static readonly Action<AnotherMissPath> pause = p => p.Pause();

        private static readonly Action<AnotherMissPath> resume = p => p.Resume();

        public ManyStarPaths(int star, Action complete, Action all)
        {
            // Used directly as an index into _paths by SubPaths and ActivatePath, so it has to be
            // smaller than the number of "level_" children.
            _startLevel = star;
            this._onPieceDropped = complete;
            _onAllDropped = all;
            Build(complete, all);
            _current = star;
        }

        public AnotherMissSubPath[] SubPaths
        {
            get { return _paths[_current].SubPaths; }
        }

        public void ActivatePath()
        {
            _paths[_current].Drop();
        }

        public void Dispose()
        {
            UJ.AB(_root);
            _paths.ForEach(dispose);
        }

        /// <summary>
        /// Advances to the next level. Past the last level it wraps to the start level and rebuilds
        /// everything. The new index is returned at once, but the drop happens only after the fade.
        /// </summary>
        public int NextLevel()
        {
            int next = _current + 1;
            bool rebuild = false;
            if (next >= _paths.Count)
            {
                next = _startLevel;
                rebuild = true;
            }

            _paths[_current].Fade(() =>
            {
                if (rebuild)
                {
                    // On a wrap the whole prefab is rebuilt. Build reassigns _paths before
                    // _paths[next] is read, so next points into the new list.
                    UJ.AB(_root);
                    Build(_onPieceDropped, _onAllDropped);
                }

                _paths[next].Drop();
            });
            // _current changes now, before the fade ends, so SubPaths already returns the next
            // level's pieces during the fade.
            return _current = next;
        }

        public void Pause()
        {
            _paths.ForEach(pause);
        }

        public void Resume()
        {
            _paths.ForEach(resume);
        }

        private void Build(Action complete, Action all)
        {
            _root = XQ.SO.LO.MB.BB(null, null, null, null, null, null, null, false);
            _root.VL = new Vector3(-1.29f, 2.498f, 3.33f);
            KK.RB(_root, 180f);
            // The name sort uses the default string comparison, so "level_10" comes before
            // "level_2". The level order follows the text of the names, not their numbers.
            _paths = ((PD)_root).LL.GetComponentsInChildren<Transform>()
                .Where(IsLevel)
                .OrderBy(GetName)
                .Select(t => new AnotherMissPath(t.gameObject, complete, all))
                .ToList();
            foreach (AnotherMissPath path in _paths)
            {
                path.Reset();
            }
        }

        private static bool IsLevel(Transform transform)
        {
            return transform.name.StartsWith("level_");
        }

        private static string GetName(Transform transform)
        {
            return transform.name;
        }
    }
}
