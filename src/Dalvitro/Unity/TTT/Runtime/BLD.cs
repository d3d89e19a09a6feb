/*
 * Builds a dance-studio environment with mirrored copies of the ball and both bats. KC loads the
 * environment, assigns materials to named children, keeps four of those materials for LC, MC and
 * NC, and subscribes UpdateReflections to BD.AD.JC. GC and HC create the reflections when the real
 * ball and bats arrive; IC and JC tear them down, and OC unsubscribes and releases everything. On
 * each JC event, UpdateReflections either calls AM(0f) on every reflection (when BB's yaw is below
 * 90) or copies the real objects' DL and mirrors their KL and rotation. The LS and MS bat events
 * are forwarded to the matching reflected bat.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BLD : QYB
    {
        /// <summary>
        /// A sphere for the ball's reflection, scaled to 0.12 on every axis. Its material is
        /// created per instance in the constructor, so HM passes it to GD.BB after the base HM has
        /// run.
        /// </summary>
        public sealed class ALD : SD
        {
            private readonly Material material;

            public ALD()
            {
                AL = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                // Unity's Material copy constructor makes a separate material, so the white
                // texture set next does not change BF.ZE.JB.
                Material m = new Material(BF.ZE.JB);
                m.mainTexture = SG.DB(Color.white);
                material = m;
                AL.GetComponent<Renderer>().sharedMaterial = material;
                IL = "ReflectedBall";
                NL = new Vector3(0.12f, 0.12f, 0.12f);
            }

            protected override void HM()
            {
                base.HM();
                GD.BB(material);
            }
        }

        private IID ball;

        private PEB cpuBat;

        private PEB humanBat;

        private ALD reflectedBall;

        private OEB reflectedCpuBat;

        private OEB reflectedHumanBat;

        private QM backgroundMaterial;

        private QM floorMaterial;

        private QM wallsMaterial;

        private QM reflectionMaterial;

        public BLD()
        {
            // These handlers are registered before any reflection exists, so both of them check
            // the reflected bat for null.
            BD.AD.WC<LS>(OnHumanBatEvent, AB);
            BD.AD.WC<MS>(OnCpuBatEvent, AB);
        }

        private static void MirrorBall(IID source, ALD reflection)
        {
            // A missing or non-RL source leaves the reflection as it was. The cast assumes the IID
            // is a QD.
            if (source == null || !((QD)source).RL)
            {
                return;
            }
            reflection.DL = ((QD)source).DL;
            // MirrorBallAxis maps a value v to 42 - v, so a value of 20 becomes 22 and a value of
            // 21 stays at 21.
            reflection.KL = JK.JB(((QD)source).KL, MirrorBallAxis);
        }

        private static void MirrorBat(PEB source, QD reflection)
        {
            if (source == null || !((QD)source).RL)
            {
                return;
            }
            reflection.DL = source.get_WN().DL;
            reflection.KL = JK.JB(source.get_WN().KL, MirrorBatAxis);
            // The source's Euler angles pass through FlipYaw and then InvertAngle. For example, 30
            // becomes 210, and 360 - 210 gives 150.
            reflection.ML = JK.KB(JK.JB(JK.IB(source.get_WN().ML.eulerAngles, FlipYaw), InvertAngle));
        }

        public override void GC(IID a)
        {
            base.GC(a);
            ball = a;
            reflectedBall = new ALD();
            // The same AM(0f) call is made by UpdateReflections whenever BB's yaw is below 90.
            reflectedBall.AM(0f);
        }

        public override void HC(PEB a, PEB b)
        {
            base.HC(a, b);
            humanBat = a;
            cpuBat = b;
            // Each reflected bat is built from the VN, YN and KL of its real bat.
            reflectedHumanBat = new OEB(a.get_VN(), a.get_YN(), ((QD)a).KL, "ReflectedHumanBat", null, null);
            reflectedCpuBat = new OEB(b.get_VN(), b.get_YN(), ((QD)b).KL, "ReflectedCpuBat", null, null);
            // The human reflection is placed at DAC.BB - 50, and the CPU reflection and the ball
            // reflection at DAC.BB - 49. A lower Unity render queue draws earlier, so all three
            // draw before anything at DAC.BB.
            reflectedHumanBat.set_XN(DAC.BB - 50);
            reflectedCpuBat.set_XN(DAC.BB - 49);
            // This reads reflectedBall, so GC must have run before HC. Unity's Renderer.material
            // gives this renderer its own material instance, so the queue change stays local to
            // this renderer.
            reflectedBall.AL.GetComponent<Renderer>().material.renderQueue = DAC.BB - 49;
            reflectedHumanBat.AM(0f);
            reflectedCpuBat.AM(0f);
        }

        public override void IC(IID a)
        {
            base.IC(a);
            ball = null;
            // The reference is cleared after SJ.AB, so later UpdateReflections and bat events see
            // null and skip this object.
            SJ.AB(reflectedBall);
            reflectedBall = null;
        }

        public override void JC(PEB a, PEB b)
        {
            base.JC(a, b);
            humanBat = null;
            cpuBat = null;
            SJ.AB(reflectedHumanBat);
            SJ.AB(reflectedCpuBat);
            reflectedCpuBat = null;
            reflectedHumanBat = null;
        }

        /// <summary>
        /// Each stored material is kept in a field so that LC, MC and NC can change it later. The
        /// table, net, occlusion and scorer materials stay local, so those three methods never
        /// touch them.
        /// </summary>
        protected override QD KC()
        {
            QD environment = VQ.SO.MO.get_EB().BB(null, null, null, null, "Environment_DanceStudio");
            backgroundMaterial = RC(VQ.CP.get_KB(), VQ.UQ.ZP.VP.get_GB());
            floorMaterial = RC(VQ.CP.get_AB(), VQ.UQ.ZP.VP.get_HB());
            wallsMaterial = RC(VQ.CP.get_KB(), VQ.UQ.ZP.VP.get_IB());
            // The floor uses DAC.EB and the walls use 2002. The reflection material below uses
            // 2000, so reflection surfaces draw before the walls.
            floorMaterial.VB.renderQueue = DAC.EB;
            wallsMaterial.VB.renderQueue = 2002;
            PK.DB(environment, backgroundMaterial, "BG_OUTSIDE");
            PK.DB(environment, floorMaterial, "FLOOR_AND_MIRRORS_MAIN");
            PK.DB(environment, wallsMaterial, "WALLS_CEILING_MAIN");
            PK.HB(environment, "SCORER_REFLECTION/SCORER_OCCLUSION").AM(0f);
            // This material is built from the same shader and texture source as the walls but as
            // its own material, so its render queue can differ.
            reflectionMaterial = RC(VQ.CP.get_KB(), VQ.UQ.ZP.VP.get_IB());
            reflectionMaterial.VB.renderQueue = 2000;
            PK.DB(environment, reflectionMaterial, "BACKROOM_REFLECTION");
            PK.DB(environment, reflectionMaterial, "FLOOR_REFLECTION_MAIN");
            QM netMaterial = RC(VQ.CP.get_AB(), VQ.UQ.QQ.AB(1));
            QM tableTopMaterial = RC(VQ.CP.get_KB(), VQ.UQ.QQ.DB(1));
            QM tableLegsMaterial = RC(VQ.CP.get_KB(), VQ.UQ.QQ.EB(1));
            QM occlusionMaterial = RC(VQ.CP.get_AB(), VQ.UQ.QQ.BB(1, 256, 256));
            QM scorerMaterial = new RM(VQ.CP.get_KB(), VQ.UQ.OQ.get_CB(), null).RB();
            PK.DB(environment, netMaterial, "TABLE_REFLECTION/NET");
            PK.DB(environment, tableLegsMaterial, "TABLE_REFLECTION/TABLELEGS");
            PK.DB(environment, tableTopMaterial, "TABLE_REFLECTION/TABLETOP");
            PK.DB(environment, occlusionMaterial, "TABLE_REFLECTION/OCCLUSION");
            PK.DB(environment, scorerMaterial, "SCORER_REFLECTION/TABLESCORER");
            // OC removes this subscription.
            BD.AD.JC += UpdateReflections;
            EB = CS.get_JB().CB();
            return environment;
        }

        private void OnHumanBatEvent(LS a)
        {
            if (reflectedHumanBat != null)
            {
                reflectedHumanBat.XR(a.get_XB());
            }
        }

        private void OnCpuBatEvent(MS a)
        {
            if (reflectedCpuBat != null)
            {
                reflectedCpuBat.XR(a.get_XB());
            }
        }

        protected override void OC()
        {
            base.OC();
            // Unsubscribing first means no JC event can reach UpdateReflections while the
            // reflections are being released.
            BD.AD.JC -= UpdateReflections;
            ball = null;
            cpuBat = null;
            humanBat = null;
            SJ.AB(reflectedBall);
            SJ.AB(reflectedCpuBat);
            SJ.AB(reflectedHumanBat);
            reflectedBall = null;
            reflectedCpuBat = null;
            reflectedHumanBat = null;
        }

        protected override void LC(string name, float value)
        {
            base.LC(name, value);
            // Only the four stored environment materials receive the named value.
            backgroundMaterial.VB.SetFloat(name, value);
            reflectionMaterial.VB.SetFloat(name, value);
            floorMaterial.VB.SetFloat(name, value);
            wallsMaterial.VB.SetFloat(name, value);
        }

        protected override void MC()
        {
            base.MC();
            // The floor switches to get_FB, and the others switch to get_MB.
            backgroundMaterial.VB.shader = VQ.CP.get_MB();
            reflectionMaterial.VB.shader = VQ.CP.get_MB();
            floorMaterial.VB.shader = VQ.CP.get_FB();
            wallsMaterial.VB.shader = VQ.CP.get_MB();
        }

        protected override void NC()
        {
            base.NC();
            // NC restores the shaders that KC created these materials with.
            backgroundMaterial.VB.shader = VQ.CP.get_KB();
            reflectionMaterial.VB.shader = VQ.CP.get_KB();
            floorMaterial.VB.shader = VQ.CP.get_AB();
            wallsMaterial.VB.shader = VQ.CP.get_KB();
        }

        private void UpdateReflections()
        {
            // With no RL BB object, nothing is moved or hidden.
            if (BB == null || !BB.RL)
            {
                return;
            }
            // Unity reports eulerAngles.y in the range 0 to 360. Below 90, every existing
            // reflection gets AM(0f) and the mirroring is skipped.
            if (BB.ML.eulerAngles.y < 90f)
            {
                if (reflectedBall != null)
                {
                    reflectedBall.AM(0f);
                }
                if (reflectedCpuBat != null)
                {
                    reflectedCpuBat.AM(0f);
                }
                if (reflectedHumanBat != null)
                {
                    reflectedHumanBat.AM(0f);
                }
                return;
            }
            // Each Mirror call checks its own source, so a missing bat does not stop the ball from
            // being mirrored.
            MirrorBat(cpuBat, reflectedCpuBat);
            MirrorBat(humanBat, reflectedHumanBat);
            MirrorBall(ball, reflectedBall);
        }

        private static float MirrorBallAxis(float value)
        {
            // 21 + (21 - v) reflects v about 21. For example, 25 becomes 17.
            return 21f + (21f - value);
        }

        private static float MirrorBatAxis(float value)
        {
            return 21f + (21f - value);
        }

        private static float FlipYaw(float value)
        {
            return value + 180f;
        }

        private static float InvertAngle(float value)
        {
            return 360f - value;
        }
    }
}
