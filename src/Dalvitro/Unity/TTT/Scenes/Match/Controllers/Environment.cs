/*
 * Builds and tears down the physical setting of a match: the arena, the table, the table scorer,
 * the main and GUI cameras, and a hierarchy of collider objects instantiated from prefabs. Loading
 * happens in two stages. A LoadColliders variant creates the collider hierarchy, then a
 * ConfigureColliders variant attaches collision detector components to the objects exposed by
 * Instances.Match.Colliders and routes their hits into the callbacks it receives. Every component
 * attached this way is recorded in one shared list, so EnableColliders can switch them all on and
 * RemoveColliderListeners or TearDown can destroy them. Arena, Table and TableScorer are set by
 * their Load methods, read by RotateEnvironment and reset to null by TearDown.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers {

    using global::Dalvitro.Unity.Behaviours.CameraControl;
    using global::Dalvitro.Unity.Extensions;
    using global::Dalvitro.Unity.TTT.Models;
    using global::Dalvitro.Unity.TTT.Scenes.Match.Behaviours;
    using global::Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
    using global::Dalvitro.Unity.TTT.Scenes.Match.Widgets;
    using global::Dalvitro.Unity.Ui.Orthographic;
    using global::Dalvitro.Unity.Widgets;

    using System;
    using System.Collections.Generic;
    using global::Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
    using global::Dalvitro.Unity.TTT.Widgets;

    public static class Environment {

        #region Constants

        /// <summary>
        /// Field of view for the main menu, chosen by screen aspect ratio. Every listed ratio gives
        /// 40 except 3:2, which widens to 45.
        /// </summary>
        public static float MainMenuFieldOfView => Resolution.SwitchAR(
            40
          , _16to9: 40
          , _3to2: 45
          , _4to3: 40
          , _18to9: 40
          , _195to9: 40
          , _wides: 40
        );

        /// <summary>
        /// Field of view during a match. It follows the same pattern as the main menu value: 50 for
        /// every listed ratio except 3:2, which gets 55.
        /// </summary>
        public static float MatchFieldOfView => Resolution.SwitchAR(
            50
            , _16to9: 50
            , _3to2: 55
            , _4to3: 50
            , _18to9: 50
            , _195to9: 50
            , _wides: 50
        );

        /// <summary>
        /// Spot PositionCameraAtTable moves the camera to: 5.5 units up and 9.37 units back along
        /// negative z.
        /// </summary>
        public static readonly UnityEngine.Vector3 CameraAtTablePosition = new UnityEngine.Vector3(0, 5.5F, -9.37F);
        /// <summary>
        /// Look-at target paired with CameraAtTablePosition. It sits 0.38 up and 4 forward, so the
        /// camera looks down across the table toward the far side.
        /// </summary>
        public static readonly UnityEngine.Vector3 WatchMeAtTablePosition = new UnityEngine.Vector3(0, 0.38F, 4);

        #endregion



        #region Properties

        /// <summary>
        /// Assigned by LoadArena and cleared by TearDown. RotateEnvironment dereferences it without
        /// a null check, so an arena must be loaded before that call.
        /// </summary>
        public static Arena Arena { get; private set; }
        /// <summary>
        /// Assigned by LoadTable, LoadFoldedTable, LoadMiniGameTable or LoadSquaresTable, whichever
        /// ran last, and cleared by TearDown.
        /// </summary>
        public static IInstance Table { get; private set; }
        /// <summary>
        /// Assigned by LoadTableScorer. It may stay null, and RotateEnvironment checks for that.
        /// </summary>
        public static TableScorer TableScorer { get; private set; }

        #endregion



        #region Fields

        /// <summary>
        /// Every detector or behaviour added by the Configure methods and by
        /// LoadCollidersForLittleHouse. The list is shared across calls, so configuring twice
        /// without removing the listeners first leaves two sets attached and tracked.
        /// </summary>
        private static readonly List<UnityEngine.MonoBehaviour> behaviours = new List<UnityEngine.MonoBehaviour>();
        /// <summary>
        /// The "Bounds" child of the latest collider root. The arena-specific collider prefab and
        /// the out-of-bounds colliders are parented here.
        /// </summary>
        private static IInstance bounds;
        /// <summary>
        /// Root of the most recently loaded collider hierarchy. A new LoadColliders call overwrites
        /// it without disposing the previous root. RotateTableScorerCollider searches it, and
        /// TearDown disposes it.
        /// </summary>
        private static IInstance colliders;

        #endregion
        #region Methods

        /// <summary>
        /// Configures collider.
        /// </summary>
        /// <param name="ballHitFarSide">Ball hit far side event.</param>
        /// <param name="ballHitNearSide">Ball hit near side event.</param>
        /// <param name="ballHitNet">Ball hit net event.</param>
        /// <param name="ballHitEnvironment">Ball hit environment event.</param>
        /// <param name="ballCrossedTheNet">Ball crossed the net.</param>
        public static void ConfigureColliders
        (
          Action<IBall> ballHitFarSide
          , Action<IBall, CollidableObjects> ballHitNearSide
          , Action<IBall> ballHitNet
          , BallCollided ballHitEnvironment
          , Action<IBall> ballCrossedTheNet
        ) => ConfigureColliders(
              Instances.Match.Colliders.Boundaries,
              ballHitFarSide,
              ballHitNearSide,
              ballHitNet,
              ballHitEnvironment,
              ballCrossedTheNet
            );

        /// <summary>
        /// Configures the colliders.
        /// </summary>
        /// <param name="boundaries">Boundaries.</param>
        /// <param name="ballHitFarSide">Ball hit far side.</param>
        /// <param name="ballHitNearSide">Ball hit near side.</param>
        /// <param name="ballHitNet">Ball hit net.</param>
        /// <param name="ballHitEnvironment">Ball hit environment.</param>
        /// <param name="ballCrossedTheNet">Ball crossed the net.</param>
        static private void ConfigureColliders
        (
          IEnumerable<IInstance> boundaries
          , Action<IBall> ballHitFarSide
          , Action<IBall, CollidableObjects> ballHitNearSide
          , Action<IBall> ballHitNet
          , BallCollided ballHitEnvironment
          , Action<IBall> ballCrossedTheNet
        ) {
           
            // Each boundary object gets its own out-of-bounds detector that reports through
            // ballHitEnvironment. An empty sequence simply attaches none.
            foreach( var boundary in boundaries ) {

                // Configure returns the component itself, which is why its result can go straight
                // into the list.
                var outOfBoundsCollisionDetector = boundary.AddComponent< OutOfBoundsCollisionDetector >().Configure( ballHitEnvironment, true );
                behaviours.Add( outOfBoundsCollisionDetector );
            }

            var netCollisionDetector = Instances.Match.Colliders.Net.AddComponent< NetCollisionDetector >();
            // The net handler first plays the net assembly's hit animation and then forwards the
            // ball to ballHitNet. The collidable-object argument is dropped.
            netCollisionDetector.Configure( (b,co) => {

                // Some arenas have no net assembly. In that case the animation is skipped, but
                // ballHitNet still fires.
                if(Instances.Match.NetAssembly != null) Instances.Match.NetAssembly.AnimateBallCollision( b );
                ballHitNet( b );

            }, true );
                
            behaviours.Add( netCollisionDetector );
            
            var floorCollisionDetector = Instances.Match.Colliders.Ground.AddComponent< FloorCollisionDetector >();
            floorCollisionDetector.Configure( ballHitEnvironment, true );

            behaviours.Add( floorCollisionDetector );

            var nearsideCollisionDetector = Instances.Match.Colliders.NearSide.AddComponent< NearSideCollisionDetector >();
            // The near side is the only side handler that forwards which object was hit, so
            // callers can tell the parts of the near side apart.
            nearsideCollisionDetector.Configure( (b,c) => {

                           ballHitNearSide( b, c );
            }, true );

            behaviours.Add( nearsideCollisionDetector );

            var farsideCollisionDetector = Instances.Match.Colliders.FarSide.AddComponent< FarSideCollisionDetector >();
            // Far-side hits drop the second argument and pass only the ball.
            farsideCollisionDetector.Configure( (b,c) => { 

                ballHitFarSide( b ); 

            }, true );

            behaviours.Add( farsideCollisionDetector );

            // The net divide reports the ball crossing over, not a collision, so it takes
            // ballCrossedTheNet directly and no flag.
            var netDivideBehaviour = Instances.Match.Colliders.NetDivide.AddComponent<NetDivideBehaviour>();
            netDivideBehaviour.Configure( ballCrossedTheNet );
            
            behaviours.Add( netDivideBehaviour );
        }

        /// <summary>
        /// Uses the tutorial boundary set, and every handler is a no-op. Detectors are attached and
        /// tracked, but their hits have no effect on the game.
        /// </summary>
        public static void ConfigureCollidersArcade
        () => ConfigureColliders(
              Instances.Match.Colliders.BoundariesTutorial,
              ( ball )                            => { },
              ( ball, collision )                 => { },
              ( ball )                            => { },
              ( ball, collision )                 => { },
              ( ball )                            => { }
            );

        /// <summary>
        /// Same wiring as the default overload, but with the boundary set for the most-returns
        /// mode.
        /// </summary>
        public static void ConfigureCollidersMostReturns(
          Action<IBall> ballHitFarSide
          , Action<IBall, CollidableObjects> ballHitNearSide
          , Action<IBall> ballHitNet
          , BallCollided ballHitEnvironment
          , Action<IBall> ballCrossedTheNet
        ) => ConfigureColliders(
              Instances.Match.Colliders.BoundariesMostReturns,
              ballHitFarSide,
              ballHitNearSide,
              ballHitNet,
              ballHitEnvironment,
              ballCrossedTheNet
            );

        /// <summary>
        /// Repeats the private ConfigureColliders sequence with the default boundaries, with two
        /// differences: the net handler skips the net assembly animation, and the net detector is
        /// configured with false instead of true.
        /// </summary>
        public static void ConfigureCollidersMultiplayerVersus
        (
          Action<IBall> ballHitFarSide
          , Action<IBall, CollidableObjects> ballHitNearSide
          , Action<IBall> ballHitNet
          , BallCollided ballHitEnvironment
          , Action<IBall> ballCrossedTheNet
        ) {
           
            foreach( var boundary in Instances.Match.Colliders.Boundaries ) {

                var outOfBoundsCollisionDetector = boundary.AddComponent< OutOfBoundsCollisionDetector >().Configure( ballHitEnvironment, true );
                behaviours.Add( outOfBoundsCollisionDetector );
            }

            var netCollisionDetector = Instances.Match.Colliders.Net.AddComponent< NetCollisionDetector >();
            // Only the ball goes to ballHitNet, and no net animation plays here.
            netCollisionDetector.Configure( (b,c) => { ballHitNet( b );}, false );
                
            behaviours.Add( netCollisionDetector );
            
            var floorCollisionDetector = Instances.Match.Colliders.Ground.AddComponent< FloorCollisionDetector >();
            floorCollisionDetector.Configure( ballHitEnvironment, true );

            behaviours.Add( floorCollisionDetector );

            var nearsideCollisionDetector = Instances.Match.Colliders.NearSide.AddComponent< NearSideCollisionDetector >();
            nearsideCollisionDetector.Configure( (b,c) => {

                ballHitNearSide( b, c );

            }, true );

            behaviours.Add( nearsideCollisionDetector );

            var farsideCollisionDetector = Instances.Match.Colliders.FarSide.AddComponent< FarSideCollisionDetector >();
            farsideCollisionDetector.Configure( (b,c) => { 

                ballHitFarSide( b ); 

            }, true );

            behaviours.Add( farsideCollisionDetector );

            var netDivideBehaviour = Instances.Match.Colliders.NetDivide.AddComponent<NetDivideBehaviour>();
            netDivideBehaviour.Configure( ballCrossedTheNet );
            
            behaviours.Add( netDivideBehaviour );
        }

        /// <summary>
        /// Default wiring with the squares boundary set.
        /// </summary>
        public static void ConfigureCollidersSquares
        (
          Action<IBall> ballHitFarSide
          , Action<IBall, CollidableObjects> ballHitNearSide
          , Action<IBall> ballHitNet
          , BallCollided ballHitEnvironment
          , Action<IBall> ballCrossedTheNet
        ) => ConfigureColliders(
              Instances.Match.Colliders.BoundariesSquares,
              ballHitFarSide,
              ballHitNearSide,
              ballHitNet,
              ballHitEnvironment,
              ballCrossedTheNet
            );

        /// <summary>
        /// The tutorial takes no net callback. A no-op stands in for it, so the net detector is
        /// still attached but net hits are ignored.
        /// </summary>
        public static void ConfigureCollidersTutorial
        (
          Action< IBall > ballHitFarSide
          , Action< IBall, CollidableObjects > ballHitNearSide
          , BallCollided ballHitEnvironment
          , Action< IBall > ballCrossedTheNet
        ) => ConfigureColliders
        (
          Instances.Match.Colliders.BoundariesTutorial,
          ballHitFarSide,
          ballHitNearSide,
          ( ball )                            => { },
          ballHitEnvironment,
          ballCrossedTheNet
        );

        /// <summary>
        /// Destroy colliders.
        /// </summary>
        public static void DestroyArcadeColliders
        () {
          // Entries are only dropped from the list, not destroyed one by one. The hierarchy found
          // by name is destroyed immediately instead. The name matches the one
          // LoadCollidersForArcade gives its root.
          behaviours.Clear();
          UnityEngine.Object.DestroyImmediate (
            UnityEngine.GameObject.Find( "Colliders_Arcade" )
          );
        }

        /// <summary>
        /// Destroy colliders.
        /// </summary>
        public static void DestroyRobotEnvironmentColliders
        () {
          // Same pattern as DestroyArcadeColliders. The name matches the instance created by
          // LoadRobotEnvironmentColliders.
          behaviours.Clear();
          UnityEngine.Object.DestroyImmediate (
            UnityEngine.GameObject.Find( "RobotEnvironmentColliders" )
          );
        }

        /// <summary>
        /// Needs a camera already created by LoadCamera, since it writes through
        /// Instances.Common.Camera.
        /// </summary>
        public static void ConfigureCameraForMainMenu
        () => Instances.Common.Camera.FieldOfView = MainMenuFieldOfView;

        public static void ConfigureCameraForMatch
        () => Instances.Common.Camera.FieldOfView = MatchFieldOfView;

        /// <summary>
        /// Re-enables every tracked component. Components added after this call are not affected
        /// until it runs again.
        /// </summary>
        public static void EnableColliders
        () => behaviours.ForEach( b 
            => b.enabled = true 
          );

        /// <summary>
        /// Stores the created arena in Arena and also returns it.
        /// </summary>
        public static Arena LoadArena( ArenaData data ) { 

            return Arena = data.Create();
        }

        /// <summary>
        /// Loads the camera.
        /// </summary>
        public static void LoadCamera
        () {

            // The camera and its look-at target are created together. SmoothLookAt keeps the
            // camera turned toward the watchMe transform, so moving watchMe steers the view.
            var camera = Instances.Common.CreateCamera();
            var watchMe = Instances.Common.CreateWatchMe();

            camera.AddComponent< UnityEngine.AudioListener >();
            camera.AddComponent< SmoothLookAt >().Target = watchMe.GameObject.transform;

            var component = camera.GameObject.GetComponent< UnityEngine.Camera >();
            // The main camera renders at depth -1, under cameras with higher depth such as the GUI
            // camera.
            camera.Depth = -1F;

            component.clearFlags = UnityEngine.CameraClearFlags.Color;
            component.backgroundColor = ColorExtensions.FromRGBA(0,0,0,0);
            // The culling mask starts from all non-GUI layers, then clears the bits of the custom
            // layers and of the bat selector layer with AND-NOT. None of those are drawn by this
            // camera.
            component.cullingMask = LayerMask.AllNonGuiLayers.Value & ~LayerMask.AllCustomLayers.Value & ~( new LayerMask( Layers.BatSelector ).Value );
            
            camera.NearClipPlane = 0.3F;
            camera.FarClipPlane = 1000F;
        }

        public static void LoadCameraForMainMenu
        () {

            // The camera must exist before its field of view can be set, so LoadCamera runs first.
            // LoadCameraForMatch follows the same order.
            LoadCamera();
            ConfigureCameraForMainMenu();
        }

        public static void LoadCameraForMatch
        () {

            LoadCamera();
            ConfigureCameraForMatch();
        }

        public static IInstance LoadColliders( ArenaData data, string name = "Colliders" ) {


            // Instantiates the shared collider prefab under the given name and keeps both the root
            // and its "Bounds" child in fields for later rotation and teardown.
            colliders = Assets.Prefabs.Colliders.Instantiate( name: name );
            bounds = colliders.FindChild( "Bounds" );

            // The arena decides its own collider geometry. Its prefab is placed under Bounds next
            // to the generated out-of-bounds colliders.
            data.CollidersPrefab()
                .Instantiate( parent: bounds );

            // Builds the arena's out-of-bounds colliders from its data and places them under the
            // same Bounds parent.
            OutOfBoundsColliders.Create( bounds, data.OutOfBoundsColliderData );

            return colliders;
        }

        public static void LoadCollidersForArcade
        () {

            // Uses the garage arena data and names the root so that DestroyArcadeColliders can
            // find it. Removing Bounds also removes the arena colliders placed under it, and the
            // bounds field keeps pointing at the removed child.
            var colliders = LoadColliders( ArenaData.Garage, "Colliders_Arcade" );

            colliders.FindChild( "Bounds" )
              .Destroy();

            colliders.FindChild( "Scorer" )
              .Destroy();

            colliders.FindChild( "Table/NetDivide" )
              .Destroy();
        }

        public static void LoadCollidersForEventRobot
        (ArenaData arenaData) {

            // Only the scorer collider is removed. A later RotateTableScorerCollider finds no
            // "Scorer" child and returns.
            LoadColliders( arenaData )
              .FindChild( "Scorer" )
              .Destroy();
        }

        public static void LoadCollidersForFoldedTable( ArenaData arenaData ){

            // The folded table has no scorer and no net divide. The net loses its rigidbody, and
            // the far-side collider is turned upright to act as the folded half.
            var instance = LoadColliders( arenaData );

            instance.FindChild( "Scorer" )
              .Destroy();

            instance.FindChild( "Table/NetDivide" )
              .Destroy();

            var net = instance.FindChild( "Table/Net" );

            var rigidbody = net.GameObject.GetComponent< UnityEngine.Rigidbody >();

            // Object.Destroy is deferred until the end of the frame, so the rigidbody is still
            // present for the rest of this frame.
            if( rigidbody != null )
              UnityEngine.Object.Destroy( rigidbody );

            var farSideCollider = instance.FindChild( "Table/FarSide" );
            // Rotating the far side to 270 degrees on X and raising it to y 1.286 stands it
            // vertically. The box is then resized to 5 by 1 by 4.5 with its center shifted by 2.02
            // and 2.25.
            farSideCollider.SetRotationX( 270 );
            farSideCollider.Position = new UnityEngine.Vector3( 0, 1.286F, 2.638F );

            var box = farSideCollider.GameObject.GetComponent< UnityEngine.BoxCollider >();
            box.size = new UnityEngine.Vector3( 5, 1F, 4.5F );
            box.center = new UnityEngine.Vector3( 0, 2.02F, 2.25F );
        }

        public static void LoadCollidersForLittleHouse
        (ArenaData arenaData) {

            LoadColliders( arenaData )
              .FindChild( "Scorer" )
              .Destroy();

            // Adds a net detector that only plays the net animation and raises no game callback.
            // It is tracked like the others, so RemoveColliderListeners removes it.
            var netCollisionDetector = Instances.Match.Colliders.Net.AddComponent< NetCollisionDetector >();
            netCollisionDetector.Configure( (b,c) => { 
            
              if( Instances.Match.NetAssembly != null )
                Instances.Match.NetAssembly.AnimateBallCollision( b );  

            }, true );

            behaviours.Add( netCollisionDetector );

        }

        public static void LoadCollidersForMostReturns
        (ArenaData arenaData) {

            LoadColliders( arenaData )
              .FindChild( "Scorer" )
              .Destroy();
        }

        public static void LoadCollidersForSquares
        (ArenaData arenaData) {

            // An extra squares collider prefab goes under the root. The Scorer and Table children
            // are then removed, so the table colliders from the shared prefab play no part in this
            // mode.
            var collider = LoadColliders( arenaData );

            Assets.Prefabs.CollidersSquares.Instantiate( name: "CollidersSquares", parent: collider );

            collider.FindChild( "Scorer" )
              .Destroy();

            collider.FindChild( "Table" )
              .Destroy();
        }

        /// <summary>
        /// The created GuiCamera is not kept in any field.
        /// </summary>
        public static void LoadGuiCamera
        () => new GuiCamera( 
          "GuiCamera", 
          10,
          UnityLayers.OrthoGui 
        );

        /// <summary>
        /// Named so that DestroyRobotEnvironmentColliders can find it with GameObject.Find.
        /// </summary>
        public static void LoadRobotEnvironmentColliders
        () => Assets.Prefabs.RobotEnvironmentColliders.Instantiate( name: "RobotEnvironmentColliders" );

        public static IInstance LoadFoldedTable( int index ){

            return Table = new FoldedTable( index );
        }

        public static IInstance LoadMiniGameTable(int tableIndex, int textureTable)
        {
            return Table = new MiniGameTable(tableIndex, textureTable);
        }

        public static IInstance LoadSquaresTable(){

            // Builds three materials. The table material is shared by four table meshes. The net
            // uses an alpha variant on one mesh and an opaque one on the other, both with the same
            // net texture.
            var tablePrefab = Assets.Models.Career.SquaresTable;
            var tableMaterial = new UnityEngine.Material( Assets.Shaders.SelfIllum ){ mainTexture = Assets.Textures.CareerMode.Squares };
            var netTableMaterial = new UnityEngine.Material( Assets.Shaders.AlphaSelfIllum ){ mainTexture = Assets.Textures.CareerMode.SquaresNet };
            var netMaterial = new UnityEngine.Material( Assets.Shaders.SelfIllum ){ mainTexture = Assets.Textures.CareerMode.SquaresNet };

            Table = tablePrefab.Instantiate(UnityEngine.Vector3.zero);

            Table.AddMaterial( tableMaterial, "TABLELEGS" )
                 .AddMaterial( tableMaterial, "TABLELEGS1" )
                 .AddMaterial( tableMaterial, "TABLETOP" )
                 .AddMaterial( tableMaterial, "TABLETOP1" )
                 .AddMaterial( netTableMaterial, "NET_001" )
                 .AddMaterial( netMaterial, "NET_002" );

            // Render queues are set after the materials are created, which places the table ahead
            // of the net assembly in draw order through the RenderQueue values.
            tableMaterial.renderQueue = RenderQueue.Table;
            netTableMaterial.renderQueue = RenderQueue.NetAssembly;

            // The occlusion mesh is parented to the table and raised 0.01 units, just above its
            // origin, on the table layer.
            var occlusionMesh = 
              Assets.Models.Tables.Occlusion.Instantiate(
                position: new UnityEngine.Vector3( 0, 0.01F, 0 ),
                layer: Layers.Table,
                name: "Occlusion",
                parent: Table
              );

            occlusionMesh.AddMaterial( 
              material: new UnityEngine.Material( Assets.Shaders.AlphaSelfIllum ){ 
                mainTexture = Assets.Textures.CareerMode.SquaresOcclusion
              });

            // The queue is set on the renderer's shared material, which is the one AddMaterial
            // assigned, so that material draws in the table occlusion queue.
            occlusionMesh.GameObject.GetComponent< UnityEngine.Renderer >()
              .sharedMaterial.renderQueue = RenderQueue.TableOcclusion;

            return Table;
        }

        public static IInstance LoadTable( int index ) {

            // Indexes 7 and 8 select dedicated table types. For example, LoadTable(8) creates a
            // TheEarthNightclubTable, while LoadTable(3) falls through to the default Table.
            if ( index == 7 ) { 

                var olympicTable = new LondonOlympicTable( index );
                return Table = olympicTable;
            }

            if( index == 8 ) {

              var nightclubTable = new TheEarthNightclubTable( index );
              return Table = nightclubTable;
            }

            var defaultTable = new Table( index );
            return Table = defaultTable;
        }

        /// <summary>
        /// Loads the table scorer.
        /// </summary>
        public static void LoadTableScorer
        ( UnityEngine.Color? color = null ) {

            // The scorer is told whether the current arena is a NightClub, so LoadArena should run
            // first. With no color given, the scorer keeps its default colour multiplier.
            TableScorer = new TableScorer(Arena is NightClub);
            if( color != null )
                TableScorer.ChangeColorMultiplier( color.Value );
        }

        public static void PositionCameraAtTable
        () {

            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;

            // Running tweens are stopped before the positions are set directly, so an active tween
            // cannot move the camera or its target away from them.
            camera.StopAllTweens( true );
            watchMe.StopAllTweens( true );

            camera.Position = CameraAtTablePosition;
            watchMe.Position = WatchMeAtTablePosition;
                                          
        }

        public static void RemoveColliderListeners() {

            // Each tracked component is destroyed and then dropped from the list, leaving it empty
            // for the next Configure call.
            behaviours.ForEach( b => UnityEngine.Object.Destroy( b ) );
            behaviours.Clear();
        }

        public static void RotateEnvironment() {

            // The arena is turned by a tween of zero duration, while the table, and the scorer
            // when present, are set to -180 directly. The scorer also switches ends, and its
            // collider is turned to match.
            Arena.RotateY( -180, 0F, global::iTween.EaseType.linear );
            Table.SetRotationY( -180 );
            if( TableScorer != null) {

              TableScorer.SetRotationY( -180 );
              TableScorer.ChangeEnds();
              RotateTableScorerCollider();
            }
        }

        private static void RotateTableScorerCollider
        () {

            // Both the collider root and its "Scorer" child may be absent, for example after a
            // Load variant removed the scorer, so rotation is skipped in either case.
            if( colliders == null ) return;

            var tableScorerCollider = colliders.FindChild( "Scorer" );

            if( tableScorerCollider == null ) return;

            tableScorerCollider.SetRotationY( -180 );
        }

        /// <summary>
        /// Releases all allocated resources.
        /// </summary>
        public static void TearDown() {

            // Each owned object is disposed if present and its reference is cleared, so a new
            // match can load again from scratch. Tracked collider components are removed last.
            Arena.DisposeIfNotNull();
            Arena = null;

            colliders.DisposeIfNotNull();
            colliders = null;

            Table.DisposeIfNotNull();
            Table = null;

            TableScorer.DisposeIfNotNull();
            TableScorer = null;

            RemoveColliderListeners();
            behaviours.Clear();
        }
            #endregion

    }
}
