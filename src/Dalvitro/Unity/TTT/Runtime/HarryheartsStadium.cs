/*
 * Mirrors the game's ball and two bats across the plane x = 21 after every update, and dresses a
 * dance-studio environment with its own reflection materials. CreateComponents builds the scene
 * and hooks UpdateReflections to EventHub's AfterUpdate, and DestroyComponents unhooks it.
 * WhenComposed and WhenEstablished record the real ball and bats and create their reflected
 * copies, and the two WhenDismantled overloads clear and dispose them. Position events recolour
 * the reflected bats. SwitchOff, FromMobile and ToMobile pass the same changes on to the four
 * materials this class keeps in fields.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Arena with a mirror: each frame it places a reflected ball and two reflected bats opposite
    /// the real ones.
    /// </summary>
    public sealed class HarryheartsStadium : NoHarryheartsStadium
    {
        /// <summary>
        /// Real ball and bats are set by WhenComposed and WhenEstablished and cleared on
        /// dismantling; UpdateReflections reads them after each update and skips any that are null.
        /// </summary>
        private Ball m_ball;
        private BatRenderer m_cpuBat;
        private BatRenderer m_userBat;
        /// <summary>
        /// Reflected copies exist only between creation and dismantling and are null otherwise,
        /// which is why the callbacks and UpdateReflections test them before use.
        /// </summary>
        private ReflectedBall m_reflectedBall;
        private ReflectedBat m_reflectedCpuBat;
        private ReflectedBat m_reflectedUserBat;
        
        /// <summary>
        /// These four materials are kept in fields so SwitchOff, FromMobile and ToMobile can reach
        /// them later; the table and scorer materials stay local to CreateComponents.
        /// </summary>
        private MaterialHandle m_backgroundMaterial;
        private MaterialHandle m_floorMaterial;
        private MaterialHandle m_wallsMaterial;
        private MaterialHandle m_backroomMaterial;

        /// <summary>
        /// The two colour listeners are registered once per instance, before any reflected bat
        /// exists; the callbacks tolerate that gap.
        /// </summary>
        public HarryheartsStadium() : base()
        {
            // Listeners are owned by listenerOwner_ so they go away with it.
            EventHub.Instance.Listen<NewUserPositionEvent>(CallbackForUser, listenerOwner_);
            EventHub.Instance.Listen<RemoteUserPositionEvent>(CallbackForCpu, listenerOwner_);
        }

        /// <summary>
        /// Does nothing until the real ball exists and is established, so a missing or half-built
        /// ball leaves its reflection untouched.
        /// </summary>
        static void PositionReflectedBall(Ball p_ball, ReflectedBall p_reflection)
        {
            if (p_ball == null || !p_ball.IsEstablished)
            {
                return;
            }
                    
            // Copying Enabled makes the reflection follow the real ball's visibility.
            p_reflection.Enabled = p_ball.Enabled;
            // Mirrors across the plane x = 21; for example, x 18 maps to 24.
            p_reflection.LocalPosition = VectorUtil.MapX(p_ball.LocalPosition, x => 21f + (21f - x));
        }
        
        /// <summary>
        /// Same as PositionReflectedBall for a bat, but the enabled state and pose are read from
        /// the bat's Model, and the reflected bat is handled as a MiniWorldGroup.
        /// </summary>
        static void PositionReflectionOf(BatRenderer p_bat, MiniWorldGroup p_reflection)
        {
            if (p_bat == null || !p_bat.IsEstablished)
            {
                return;
            }
                    
            p_reflection.Enabled = p_bat.Model.Enabled;
            // Uses the same mirror as the ball, so the bats and ball stay in one mirrored frame.
            p_reflection.LocalPosition = VectorUtil.MapX(p_bat.Model.LocalPosition, x => 21f + (21f - x));
            // The reflection yaws 180 degrees and negates its pitch as 360 - x; for example, euler
            // angles (10, 30, 0) become (350, 210, 0).
            Vector3 turned = VectorUtil.MapY(p_bat.Model.Rotation.eulerAngles, y => y + 180f);
            p_reflection.Rotation = VectorUtil.ToRotation(VectorUtil.MapX(turned, x => 360f - x));
        }
        
        /// <summary>
        /// Calls the base first, then keeps the ball and builds a new reflected sphere for it.
        /// </summary>
        public override void WhenComposed(Ball p_ball)
        {
            base.WhenComposed(p_ball);
            this.m_ball = p_ball;

            m_reflectedBall = new ReflectedBall();
            // The reflected ball starts hidden.
            m_reflectedBall.Disappear(0f);
        }

        /// <summary>
        /// Each reflected bat copies the real bat's mesh, material and starting local position; the
        /// names tell the two apart in the scene.
        /// </summary>
        public override void WhenEstablished(BatRenderer p_userBat, BatRenderer p_cpuBat)
        {
            base.WhenEstablished(p_userBat, p_cpuBat);
            this.m_userBat = p_userBat;
            this.m_cpuBat = p_cpuBat;

            m_reflectedUserBat = new ReflectedBat(p_userBat.Mesh, p_userBat.Material, p_userBat.LocalPosition, "ReflectedHumanBat", null, null);
            m_reflectedCpuBat = new ReflectedBat(p_cpuBat.Mesh, p_cpuBat.Material, p_cpuBat.LocalPosition, "ReflectedCpuBat", null, null);
            
            // The reflections draw just before RenderQueues.Reflections, with the user bat one
            // step ahead of the cpu bat and the ball.
            m_reflectedUserBat.RenderQueue = RenderQueues.Reflections - 50;
            m_reflectedCpuBat.RenderQueue = RenderQueues.Reflections - 49;
            // The ball's queue is set through the sphere's renderer material and uses the same
            // value as the cpu bat.
            m_reflectedBall.gameObject_.renderer.material.renderQueue = RenderQueues.Reflections - 49;
            
            // The bats start hidden, matching the reflected ball.
            m_reflectedUserBat.Disappear(0f);
            m_reflectedCpuBat.Disappear(0f);
        }

        /// <summary>
        /// Clearing m_ball makes PositionReflectedBall return early until a new ball is composed.
        /// </summary>
        public override void WhenDismantled(Ball p_ball)
        {
            base.WhenDismantled(p_ball);
            this.m_ball = null;
            
            Disposables.Dispose(m_reflectedBall);
            m_reflectedBall = null;
        }

        /// <summary>
        /// After this, UpdateReflections skips both bats because their real references are null.
        /// </summary>
        public override void WhenDismantled(BatRenderer p_userBat, BatRenderer p_cpuBat)
        {
            base.WhenDismantled(p_userBat, p_cpuBat);
            this.m_userBat = null;
            this.m_cpuBat = null;

            Disposables.Dispose(m_reflectedUserBat);
            Disposables.Dispose(m_reflectedCpuBat);
            
            m_reflectedCpuBat = null;
            m_reflectedUserBat = null;
        }

        /// <summary>
        /// Builds the dance-studio environment, assigns materials to named nodes, subscribes the
        /// per-update mirror step and captures the environment state.
        /// </summary>
        protected override MiniWorldGroup CreateComponents()
        {
            MiniWorldGroup stadium = Assets.Environments.DanceStudio.Create(null, null, null, null, "Environment_DanceStudio", null, null, false);

            m_backgroundMaterial = CreateMaterial(Assets.Shaders.Lightmapped, Assets.Textures.StadiumReflection.Background);
            m_floorMaterial = CreateMaterial(Assets.Shaders.LightmappedTransparent, Assets.Textures.StadiumReflection.Floor);
            m_wallsMaterial = CreateMaterial(Assets.Shaders.Lightmapped, Assets.Textures.StadiumReflection.Walls);
            
            // The floor and mirrors use a transparent shader and their own mirror queue, so the
            // reflections behind them stay visible.
            m_floorMaterial.Material.renderQueue = RenderQueues.MirrorFloor;
            // Walls draw at 2002 and the backroom at 2000, so the backroom reflection comes first
            // and the floor uses its own mirror queue.
            m_wallsMaterial.Material.renderQueue = 2002;

            WorldNodes.ApplyMaterial(stadium, m_backgroundMaterial, "BG_OUTSIDE");
            WorldNodes.ApplyMaterial(stadium, m_floorMaterial, "FLOOR_AND_MIRRORS_MAIN");
            WorldNodes.ApplyMaterial(stadium, m_wallsMaterial, "WALLS_CEILING_MAIN");
            
            // The scorer's occlusion node inside the reflection is hidden outright.
            WorldNodes.Find(stadium, "SCORER_REFLECTION/SCORER_OCCLUSION").Disappear(0f);

            // The backroom reuses the walls texture in a separate material so that it can have its
            // own queue of 2000; the floor reflection node shares it.
            m_backroomMaterial = CreateMaterial(Assets.Shaders.Lightmapped, Assets.Textures.StadiumReflection.Walls);
            m_backroomMaterial.Material.renderQueue = 2000;
            WorldNodes.ApplyMaterial(stadium, m_backroomMaterial, "BACKROOM_REFLECTION");
            WorldNodes.ApplyMaterial(stadium, m_backroomMaterial, "FLOOR_REFLECTION_MAIN");

            // Materials for the mirrored table, made from generated textures; they are not stored,
            // so SwitchOff and the shader swaps below do not touch them.
            MaterialHandle netMaterial = CreateMaterial(Assets.Shaders.LightmappedTransparent, Assets.Textures.Generated.Net(1));
            MaterialHandle tableTopMaterial = CreateMaterial(Assets.Shaders.Lightmapped, Assets.Textures.Generated.TableTop(1));
            MaterialHandle tableLegsMaterial = CreateMaterial(Assets.Shaders.Lightmapped, Assets.Textures.Generated.TableLegs(1));
            MaterialHandle occlusionMaterial = CreateMaterial(Assets.Shaders.LightmappedTransparent, Assets.Textures.Generated.Occlusion(1, 256, 256));
            // The scorer material is built directly with MaterialBuilder instead of
            // CreateMaterial.
            MaterialHandle tableScorerMaterial = new MaterialBuilder(Assets.Shaders.Lightmapped, Assets.Textures.Scorer.Table, null).Build();

            WorldNodes.ApplyMaterial(stadium, netMaterial, "TABLE_REFLECTION/NET");
            WorldNodes.ApplyMaterial(stadium, tableLegsMaterial, "TABLE_REFLECTION/TABLELEGS");
            WorldNodes.ApplyMaterial(stadium, tableTopMaterial, "TABLE_REFLECTION/TABLETOP");
            WorldNodes.ApplyMaterial(stadium, occlusionMaterial, "TABLE_REFLECTION/OCCLUSION");
            WorldNodes.ApplyMaterial(stadium, tableScorerMaterial, "SCORER_REFLECTION/TABLESCORER");

            // Removed again in DestroyComponents, so reflections only update while the stadium
            // exists.
            EventHub.Instance.AfterUpdate += UpdateReflections;
            // The state is captured only after every material and node change above is in place.
            environmentState_ = Services.Environment.Capture();
            return stadium;
        }

        /// <summary>
        /// Recolours the reflected user bat with the colour carried by the event.
        /// </summary>
        void CallbackForUser(NewUserPositionEvent p_event)
        {
            // Bat colours can arrive before WhenEstablished or after dismantling, when the
            // reflected bat is absent.
            if (GameObjectHolder.NotEqual(m_reflectedUserBat, null))
            {
                m_reflectedUserBat.SetColor(p_event.Color);
            }
        }
        
        /// <summary>
        /// Mirror of CallbackForUser for the cpu bat.
        /// </summary>
        void CallbackForCpu(RemoteUserPositionEvent p_event)
        {
            if (GameObjectHolder.NotEqual(m_reflectedCpuBat, null))
            {
                m_reflectedCpuBat.SetColor(p_event.Color);
            }
        }

        /// <summary>
        /// Calls the base first, then stops the per-update mirror step before releasing the real
        /// references and the three reflected objects.
        /// </summary>
        protected override void DestroyComponents()
        {
            base.DestroyComponents();
            
            EventHub.Instance.AfterUpdate -= UpdateReflections;
            m_ball = null;
            m_cpuBat = null;
            m_userBat = null;
            
            Disposables.Dispose(m_reflectedBall);
            Disposables.Dispose(m_reflectedCpuBat);
            Disposables.Dispose(m_reflectedUserBat);
            
            m_reflectedBall = null;
            m_reflectedCpuBat = null;
            m_reflectedUserBat = null;
        }

        /// <summary>
        /// Calls the base first, then sets the named float on the kept background, backroom, floor
        /// and walls materials.
        /// </summary>
        protected override void SwitchOff(string p_name, float p_value)
        {
            base.SwitchOff(p_name, p_value);
            // The float is passed to this stadium's four own materials as well as to those handled
            // by the base class.
            m_backgroundMaterial.Material.SetFloat(p_name, p_value);
            m_backroomMaterial.Material.SetFloat(p_name, p_value);
            m_floorMaterial.Material.SetFloat(p_name, p_value);
            m_wallsMaterial.Material.SetFloat(p_name, p_value);
        }

        protected override void FromMobile()
        {
            base.FromMobile();
            // FromMobile swaps in the fade shader variants, and ToMobile puts the original shaders
            // back.
            m_backgroundMaterial.Material.shader = Assets.Shaders.LightmappedFade;
            m_backroomMaterial.Material.shader = Assets.Shaders.LightmappedFade;
            m_floorMaterial.Material.shader = Assets.Shaders.TransparentFade;
            m_wallsMaterial.Material.shader = Assets.Shaders.LightmappedFade;
        }

        /// <summary>
        /// Restores the shaders assigned in CreateComponents, with the floor back on the
        /// transparent lightmapped shader.
        /// </summary>
        protected override void ToMobile()
        {
            base.ToMobile();
            m_backgroundMaterial.Material.shader = Assets.Shaders.Lightmapped;
            m_backroomMaterial.Material.shader = Assets.Shaders.Lightmapped;
            m_floorMaterial.Material.shader = Assets.Shaders.LightmappedTransparent;
            m_wallsMaterial.Material.shader = Assets.Shaders.Lightmapped;
        }

        /// <summary>
        /// Runs after each update while the stadium exists and does nothing until camera_ is set
        /// and established.
        /// </summary>
        void UpdateReflections()
        {
            if (camera_ == null || !camera_.IsEstablished)
            {
                return;
            }

            // While camera yaw is below 90 degrees, all reflections are hidden and nothing is
            // repositioned.
            if (camera_.Rotation.eulerAngles.y < 90f)
            {
                if (GameObjectHolder.NotEqual(m_reflectedBall, null))
                {
                    m_reflectedBall.Disappear(0f);
                }

                if (GameObjectHolder.NotEqual(m_reflectedCpuBat, null))
                {
                    m_reflectedCpuBat.Disappear(0f);
                }
                
                if (GameObjectHolder.NotEqual(m_reflectedUserBat, null))
                {
                    m_reflectedUserBat.Disappear(0f);
                }
                
                return;
            }
            
            // Bats go first, then the ball; each helper returns early when its real object is
            // missing or not yet established.
            PositionReflectionOf(m_cpuBat, m_reflectedCpuBat);
            PositionReflectionOf(m_userBat, m_reflectedUserBat);

            PositionReflectedBall(m_ball, m_reflectedBall);
        }

        /// <summary>
        /// Stand-alone sphere that plays the mirrored ball; as a GameObjectHolder it can be hidden,
        /// positioned and disposed like the bats.
        /// </summary>
        private sealed class ReflectedBall : GameObjectHolder
        {
            private readonly Material m_material;

            public ReflectedBall()
            {
                gameObject_ = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                // A flat coloured shader with a plain white texture gives the sphere an untextured
                // look.
                Material material = new Material(CoreShaders.Flat.Colored);
                material.mainTexture = SolidTextures.Get(Color.white);
                m_material = material;
                gameObject_.renderer.sharedMaterial = m_material;
                name_ = "ReflectedBall";
                // The reflected ball is a sphere primitive scaled to 0.12 on every axis.
                LocalScale = new Vector3(0.12f, 0.12f, 0.12f);
            }

            protected override void DestroyRepresentation()
            {
                base.DestroyRepresentation();
                // Each reflected ball creates its own material, so that material is destroyed
                // along with it.
                UnityObjects.Destroy(m_material);
            }
        }
    }
}
