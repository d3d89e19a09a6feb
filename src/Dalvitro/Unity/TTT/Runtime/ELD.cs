/*
 * Builds the dance-studio environment and keeps mirrored copies of the paddles and ball in step
 * with the real ones. LC loads the scene, binds materials to named children and subscribes
 * UpdateReflections to BD.AD.JC; PC removes that subscription and destroys whatever reflections
 * remain. HC creates the reflected ball and JC destroys it. IC creates the reflected paddles and
 * KC destroys them. IC also touches the reflected ball, so HC has to run first. Paddle-change
 * messages registered in the constructor reach the reflected paddles only while those exist.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using UnityEngine;

    public sealed class ELD : TYB {
        /// <summary>
        /// Set in HC and cleared in JC or PC. While it is null or its RL is false,
        /// CpuPaddleIntoBall leaves the reflected ball untouched.
        /// </summary>
        private LID cpuGoal;

        private WEB humanPaddle;

        private WEB cpuPaddle;

        /// <summary>
        /// Mirrors cpuGoal, not a paddle. It exists between HC and JC.
        /// </summary>
        private ReflectedBall reflectedBall;

        /// <summary>
        /// The reflected paddles exist between IC and KC. The message handlers and
        /// UpdateReflections check them for null before use.
        /// </summary>
        private VEB reflectedHumanPaddle;

        private VEB reflectedCpuPaddle;

        private SM outsideMaterial;

        private SM floorMaterial;

        private SM wallsMaterial;

        private SM reflectionMaterial;

        public ELD()
        {
            // Registered with this instance cast to TC, so paddle messages arrive from
            // construction on. The handlers ignore them until IC has built the reflections.
            Dalvitro.Unity.TTT.Runtime.BD.AD.WC<NS>(this.OnCpuPaddleChanged, (TC)AB);
            Dalvitro.Unity.TTT.Runtime.BD.AD.WC<OS>(this.OnHumanPaddleChanged, (TC)AB);
        }

        /// <summary>
        /// Copies the goal's DL to the reflected ball and mirrors its KL. Does nothing when the
        /// goal is missing or its RL is false.
        /// </summary>
        private static void CpuPaddleIntoBall(LID cpuGoal, ReflectedBall refCpuBall)
        {
            if (cpuGoal == null || !cpuGoal.RL) {
                return;
            }
            refCpuBall.DL = cpuGoal.DL;
            // Maps the component LK.JB acts on from f to 42 - f, a mirror about 21. For example,
            // 20 becomes 22 and 25 becomes 17.
            refCpuBall.KL = LK.JB(cpuGoal.KL, delegate(System.Single f) {
                        return 21f + (21f - f);
                    });
        }

        /// <summary>
        /// Copies a paddle's pose onto its reflection: DL as is, KL mirrored about 21 as for the
        /// ball, and ML rebuilt from altered Euler angles.
        /// </summary>
        private static void PaddleIntoReflection(WEB paddle, QD reflection)
        {
            if (paddle == null || !paddle.RL) {
                return;
            }
            reflection.DL = paddle.WN.DL;
            reflection.KL = LK.JB(paddle.WN.KL, delegate(System.Single f) {
                        return 21f + (21f - f);
                    });
            // LK.IB adds 180 to the component it selects, then LK.JB maps its component from f to
            // 360 - f. For example, 30 becomes 210 under the first and 330 under the second. LK.KB
            // turns the resulting angles back into the rotation stored in ML.
            reflection.ML = LK.KB(LK.JB(LK.IB(paddle.WN.ML.eulerAngles, delegate(System.Single f) {
                                return f + 180f;
                            }), delegate(System.Single f) {
                            return 360f - f;
                        }));
        }

        public override void HC(LID cpuGoal)
        {
            base.HC(cpuGoal);
            this.cpuGoal = cpuGoal;
            // Created hidden through AM(0f). UpdateReflections repeats that call while the scene's
            // y angle is below 90.
            reflectedBall = new ReflectedBall();
            reflectedBall.AM(0f);
        }

        public override void IC(WEB cpu, WEB human)
        {
            base.IC(cpu, human);
            cpuPaddle = cpu;
            humanPaddle = human;
            // Each reflection copies the source paddle's VN, YN and KL, so cpu and human are read
            // at once and must not be null.
            reflectedCpuPaddle = new VEB(cpu.VN, cpu.YN, cpu.KL, "ReflectedHumanBat");
            reflectedHumanPaddle = new VEB(human.VN, human.YN, human.KL, "ReflectedCpuBat");
            // The reflected cpu paddle's XN sits one below the reflected human paddle's. The
            // ball's render queue equals the latter, and all three are just under GAC.BB.
            reflectedCpuPaddle.XN = GAC.BB - 50;
            reflectedHumanPaddle.XN = GAC.BB - 49;
            // Reads the ball made in HC; if HC has not run, reflectedBall is null and this throws.
            reflectedBall.AL.renderer.material.renderQueue = GAC.BB - 49;
            reflectedCpuPaddle.AM(0f);
            reflectedHumanPaddle.AM(0f);
        }

        public override void JC(LID cpuGoal)
        {
            base.JC(cpuGoal);
            this.cpuGoal = null;
            // Destroyed through UJ.AB and then nulled, so the null checks in UpdateReflections
            // skip it.
            UJ.AB(reflectedBall);
            reflectedBall = null;
        }

        public override void KC(WEB cpu, WEB human)
        {
            base.KC(cpu, human);
            cpuPaddle = null;
            humanPaddle = null;
            UJ.AB(reflectedCpuPaddle);
            UJ.AB(reflectedHumanPaddle);
            reflectedHumanPaddle = null;
            reflectedCpuPaddle = null;
        }

        protected override QD LC()
        {
            var scene = XQ.UO.OO.EB.BB(null, null, null, null, "Environment_DanceStudio", null, null, false);
            this.outsideMaterial = this.TC(XQ.EP.LB, XQ.WQ.BQ.XP.GB);
            this.floorMaterial = this.TC(XQ.EP.AB, XQ.WQ.BQ.XP.HB);
            this.wallsMaterial = this.TC(XQ.EP.LB, XQ.WQ.BQ.XP.IB);
            // Unity draws lower queues first, so reflectionMaterial at 2000 draws before
            // wallsMaterial at 2002. The floor takes GAC.EB.
            this.floorMaterial.VB.renderQueue = GAC.EB;
            this.wallsMaterial.VB.renderQueue = 2002;
            RK.DB(scene, this.outsideMaterial, "BG_OUTSIDE");
            RK.DB(scene, this.floorMaterial, "FLOOR_AND_MIRRORS_MAIN");
            RK.DB(scene, this.wallsMaterial, "WALLS_CEILING_MAIN");
            RK.HB(scene, "SCORER_REFLECTION/SCORER_OCCLUSION").AM(0f);
            // One reflection material serves both BACKROOM_REFLECTION and FLOOR_REFLECTION_MAIN,
            // so MC, NC and OC change both at once.
            this.reflectionMaterial = this.TC(XQ.EP.LB, XQ.WQ.BQ.XP.IB);
            this.reflectionMaterial.VB.renderQueue = 2000;
            RK.DB(scene, this.reflectionMaterial, "BACKROOM_REFLECTION");
            RK.DB(scene, this.reflectionMaterial, "FLOOR_REFLECTION_MAIN");
            // The table reflection materials are only locals, so MC, NC and OC never reach them.
            // Index 1 is used for net, top, legs and occlusion alike.
            var netMaterial = this.TC(XQ.EP.AB, XQ.WQ.SQ.AB(1));
            var tableTopMaterial = this.TC(XQ.EP.LB, XQ.WQ.SQ.DB(1));
            var tableLegsMaterial = this.TC(XQ.EP.LB, XQ.WQ.SQ.EB(1));
            var occlusionMaterial = this.TC(XQ.EP.AB, XQ.WQ.SQ.BB(1, 256, 256));
            var scorerOcclusionMaterial = new TM(XQ.EP.LB, XQ.WQ.QQ.CB).RB();
            RK.DB(scene, netMaterial, "TABLE_REFLECTION/NET");
            RK.DB(scene, tableLegsMaterial, "TABLE_REFLECTION/TABLELEGS");
            RK.DB(scene, tableTopMaterial, "TABLE_REFLECTION/TABLETOP");
            RK.DB(scene, occlusionMaterial, "TABLE_REFLECTION/OCCLUSION");
            RK.DB(scene, scorerOcclusionMaterial, "SCORER_REFLECTION/TABLESCORER");
            // PC removes this handler again. Without that, the event would keep calling into this
            // instance after teardown.
            Dalvitro.Unity.TTT.Runtime.BD.AD.JC += this.UpdateReflections;
            this.EB = ES.JB.CB();
            return scene;
        }

        private void OnCpuPaddleChanged(NS msg)
        {
            // Messages can arrive before IC or after KC, while the reflection is null.
            if (SD.OQ(reflectedCpuPaddle, null)) {
                reflectedCpuPaddle.XR(msg.XB);
            }
        }

        private void OnHumanPaddleChanged(OS msg)
        {
            if (SD.OQ(reflectedHumanPaddle, null)) {
                reflectedHumanPaddle.XR(msg.XB);
            }
        }

        protected override void PC()
        {
            base.PC();
            // Undoes LC's subscription and releases what HC and IC created, nulling each field.
            Dalvitro.Unity.TTT.Runtime.BD.AD.JC -= this.UpdateReflections;
            cpuGoal = null;
            humanPaddle = null;
            cpuPaddle = null;
            UJ.AB(reflectedBall);
            UJ.AB(reflectedHumanPaddle);
            UJ.AB(reflectedCpuPaddle);
            reflectedBall = null;
            reflectedHumanPaddle = null;
            reflectedCpuPaddle = null;
        }

        protected override void MC(System.String query, System.Single value)
        {
            base.MC(query, value);
            // Forwards the float after the base call to the four stored scene materials.
            outsideMaterial.VB.SetFloat(query, value);
            reflectionMaterial.VB.SetFloat(query, value);
            floorMaterial.VB.SetFloat(query, value);
            wallsMaterial.VB.SetFloat(query, value);
        }

        protected override void NC()
        {
            base.NC();
            // Switches to the alternate shader set. OC puts back exactly the shaders LC created
            // each material with.
            outsideMaterial.VB.shader = XQ.EP.NB;
            reflectionMaterial.VB.shader = XQ.EP.NB;
            floorMaterial.VB.shader = XQ.EP.FB;
            wallsMaterial.VB.shader = XQ.EP.NB;
        }

        protected override void OC()
        {
            base.OC();
            outsideMaterial.VB.shader = XQ.EP.LB;
            reflectionMaterial.VB.shader = XQ.EP.LB;
            floorMaterial.VB.shader = XQ.EP.AB;
            wallsMaterial.VB.shader = XQ.EP.LB;
        }

        private void UpdateReflections()
        {
            // The cast to object makes this a plain reference check on BB, bypassing any
            // overloaded ==. RL being false also stops the update.
            if ((object)BB == null || !BB.RL) {
                return;
            }
            // While the y angle is below 90, the mirrored copies are hidden and not moved. From 90
            // up, each event re-copies their poses from the real objects.
            if (BB.ML.eulerAngles.y < 90f) {
                if (SD.OQ(reflectedBall, null)) {
                    reflectedBall.AM(0f);
                }
                if (SD.OQ(reflectedHumanPaddle, null)) {
                    reflectedHumanPaddle.AM(0f);
                }
                if (SD.OQ(reflectedCpuPaddle, null)) {
                    reflectedCpuPaddle.AM(0f);
                }
                return;
            }
            PaddleIntoReflection(humanPaddle, reflectedHumanPaddle);
            PaddleIntoReflection(cpuPaddle, reflectedCpuPaddle);
            CpuPaddleIntoBall(cpuGoal, reflectedBall);
        }

        private sealed class ReflectedBall : SD {
            private readonly Material material;

            public ReflectedBall()
            {
                base.AL = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                material = new Material(BF.ZE.JB);
                material.mainTexture = SG.DB(Color.white);
                base.AL.renderer.sharedMaterial = material;
                base.IL = "ReflectedBall";
                base.NL = new Vector3(0.12f, 0.12f, 0.12f);
            }

            protected override void HM()
            {
                base.HM();
                GD.BB(material);
            }
        }
    }
}
