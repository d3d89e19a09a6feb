/*
 * Starts a delayed scene change. XLB.JB.NB and GMD.LB run at once, and GMD.KB schedules LoadNow
 * after delay. LoadNow loads the ZMC value as a build index.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public static class SceneLoader {

        public static void Load( ZMC scene, Action beforeLoad = null, float delay = 1.1f ) {
            XLB.JB.NB( delay );
            GMD.LB( 0.6f, 0.3f );
            GMD.KB( () => LoadNow( scene, beforeLoad ), delay );
        }

        private static void LoadNow( ZMC scene, Action beforeLoad ) {
            int level = (int)scene;
            // beforeLoad runs at the delayed time, just before LoadLevel, not when Load is called.
            if ( beforeLoad != null ) {
                beforeLoad();
            }
            Application.LoadLevel( level );
        }
    }
}
