/*
 * Shows two players' point totals beside a percentage bar. The private constructor, reached only
 * through HB, creates a "PercentageBar" prefab instance, applies RM(0f) and YJ.KB with 180, opens
 * a window handle and wraps the bar and the window in an LGE. GB later places a left label and a
 * right label under the given parent, attaches the bar to that same parent and passes both totals
 * to LGE.FB. Dispose calls MB on the window handle.
 */
using System;
using UnityEngine;
using Lanrimex.Unity.Core;
using Lanrimex.Core;
using Lanrimex.Serialization;

namespace Dalvitro.Unity.TTT.Runtime {

    //-------------------------------------------------------------------------------------------------
    public sealed class ScoreBarView : IZ, IDisposable {
        private readonly uint player1Points;
        private readonly uint player2Points;
        private readonly HM windowHandle;
        private readonly LGE scoreBar;
        private readonly OD barInstance;

        /// <summary>
        /// The totals are stored here and used only later in GB, for the labels and for
        /// scoreBar.FB.
        /// </summary>
        private ScoreBarView(uint playerId1Points, uint playerId2Points) {
            player1Points = playerId1Points; player2Points = playerId2Points;
            VM barPrefab = LQ.CO.ZN.XN.AB;
            string barPrefabName = "PercentageBar";
            barInstance = barPrefab.BB(default(Vector3?), default(Quaternion?), default(float?), OL.FB, barPrefabName, default(OD), default(Vector3?), true);
            barInstance.RM(0f);
            YJ.KB(barInstance, 180f);
            windowHandle = new IM(LQ.LO.AB, LQ.KQ.LP.EB, null).LB();
            scoreBar = new LGE(barInstance, windowHandle);
        }

        public static ScoreBarView HB(uint playerId1Points, uint playerId2Points) {
            return new ScoreBarView(playerId1Points, playerId2Points);
        }

        /// <summary>
        /// The labels use "N0", so 12345 is shown as "12,345" with the current culture's group
        /// separator. They sit at x 45 (LowerLeft) and x 340 (LowerRight), both at y 55.
        /// </summary>
        public void GB(OD parentInstance) {
            DBC.XR(
                "P1 Score",
                player1Points.ToString("N0"),
                CAC.QB,
                default(OZB), NG.BB(NG.BB(48f)),
                parentInstance,
                MG.CB(new MG(45.0f, 55.0f)),
                default(float?), 2.0f + DBC.JU(0.1f),
                default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), LAC.LowerLeft, default(CBC?), default(EBC?), 11.52f, default(float?), default(float?), NG.BB(NG.BB(3.072f)), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);

            DBC.XR(
                "P2 Score",
                player2Points.ToString("N0"),
                CAC.QB,
                default(OZB), NG.BB(NG.BB(48f)),
                parentInstance,
                MG.CB(new MG(340.0f, 55.0f)),
                default(float?), 2.0f + DBC.JU(0.1f),
                default(float?), default(Color?), default(Color?), default(float?), default(Texture2D), LAC.LowerRight, default(CBC?), default(EBC?), 11.52f, default(float?), default(float?), NG.BB(NG.BB(3.072f)), default(Color?), default(float?), default(float?), default(float?), default(Shader), default(KJ), false);

            // The bar is parented and placed at (62, 85) after the labels are made, and only then
            // is it given both totals through FB.
            barInstance.BM = parentInstance;
            barInstance.YL = MG.CB(new MG(62f, 85f));
            barInstance.FM = new Vector3((float)NG.BB(NG.BB(0.5f)), (float)OG.BB(OG.BB(0.5f)));
            barInstance.IM = 3.0f;
            barInstance.SM(0f);
            scoreBar.FB(player1Points, player2Points);
        }

        public void Dispose() {
            windowHandle.MB();
        }
    }
}
