/*
 * Builds an offscreen-rendered knockout bracket from a prefab, assigns its materials and draw
 * order, and wraps each bracket slot in a name tag: 16 first-round, 8 last-sixteen, 4 quarter, 2
 * semi and 1 final. The constructor creates six atlas materials and runs SetupScene, which trims
 * node names and sets materials before any path lookup. It then builds the tags, which all share
 * the two chip materials. Each Show method first calls the one for the round below, so showing a
 * later round also fills every earlier one. Each Highlight method marks the current round's tags,
 * and all but the first-round one disable the round below.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>
	/// Owns the instantiated root, the six material handles and every name tag, and Dispose also
	/// disposes the controller passed to the constructor.
	/// </summary>
	public sealed class TournamentTree : IDisposable {
		/// <summary>
		/// SetupScene gives the four layer handles render queues 9000 to 9003, so background,
		/// table, bases and pipes draw in that order.
		/// </summary>
		readonly MaterialHandle _TextOpaque;
		readonly MaterialHandle _Shadow;
		readonly MaterialHandle _StencilWrite;
		readonly MaterialHandle _StencilMask;
		/// <summary>
		/// Both chip materials sit at queue 9002, the same as the stencil-write layer and below the
		/// stencil-mask layer at 9003.
		/// </summary>
		readonly MaterialHandle _ChipDisabled;
		readonly MaterialHandle _ChipHighlight;
		readonly SceneNode _Root;
		readonly TrophyController _Controller;
		
		/// <summary>
		/// Set once in the constructor through the private setters.
		/// </summary>
		NameTagLast _NameTagFinal;
		NameTagQuarter[] _NameTagQuarters;
		NameTagSemi[] _NameTagSemis;
		NameTagLastSixteen[] _NameTagLastSixteens;
		NameTagFirstRound[] _NameTagFirstRounds;

		public TournamentTree( TrophyController controller ) {
			_Controller = controller;
			_Root = Globals.Prefabs.Knockout.Tree.Instantiate( null, null, null, null, "KnockoutTree_OffscreenRender", null, null, false );

			_TextOpaque = new MaterialHandleBuilder( Globals.Shaders.Opaque, Globals.Textures.Knockout.Atlas, "Layer0" ).Build();
			_Shadow = new MaterialHandleBuilder( Globals.Shaders.Transparent, Globals.Textures.Knockout.Atlas, "Layer1" ).Build();
			_StencilWrite = new MaterialHandleBuilder( Globals.Shaders.Transparent, Globals.Textures.Knockout.Atlas, "Layer2" ).Build();
			_StencilMask = new MaterialHandleBuilder( Globals.Shaders.Opaque, Globals.Textures.Knockout.Atlas, "Layer3" ).Build();
			_ChipDisabled = new MaterialHandleBuilder( Globals.Shaders.Opaque, Globals.Textures.Knockout.Atlas, "Layer3ChipDisabled" ).Build();
			_ChipHighlight = new MaterialHandleBuilder( Globals.Shaders.Opaque, Globals.Textures.Knockout.Atlas, "Layer3ChipHighlight" ).Build();
			// The offsets move where each chip material samples the shared knockout atlas,
			// relative to its own layer.
			_ChipDisabled.TextureOffset = new Vector2( 0f, -0.1816f );
			_ChipHighlight.TextureOffset = new Vector2( 0.3516f, 0f );
			// SetupScene sets only the four layer queues, so the chip queues are set here.
			_ChipDisabled.Material.renderQueue = 9002;
			_ChipHighlight.Material.renderQueue = 9002;

			// Must run before the lookups below, because the paths are matched against node names
			// that SetupScene has already trimmed.
			SetupScene( _Root, _TextOpaque, _Shadow, _StencilWrite, _StencilMask, controller );
			NameTagFinal = NameTagLast.Create( SceneNodes.Find( _Root, "CONTENT/FINAL/NAME_TAG_FINAL" ), _ChipDisabled, _ChipHighlight );
			// Array position follows the node suffix, so index 0 is _001; the Show methods pair
			// this index with the same index in the state's entry arrays.
			NameTagSemis = new [] { NameTagSemi.Create( SceneNodes.Find( _Root, "CONTENT/SEMI/NAME_TAG_SEMI_001" ), _ChipDisabled, _ChipHighlight ), NameTagSemi.Create( SceneNodes.Find( _Root, "CONTENT/SEMI/NAME_TAG_SEMI_002" ), _ChipDisabled, _ChipHighlight ) };
			NameTagQuarters = new [] {  NameTagQuarter.Create( SceneNodes.Find( _Root, "CONTENT/QUARTER/NAME_TAG_QUARTER_001" ), _ChipDisabled, _ChipHighlight ), NameTagQuarter.Create( SceneNodes.Find( _Root, "CONTENT/QUARTER/NAME_TAG_QUARTER_002" ), _ChipDisabled, _ChipHighlight ),  NameTagQuarter.Create( SceneNodes.Find( _Root, "CONTENT/QUARTER/NAME_TAG_QUARTER_003" ), _ChipDisabled, _ChipHighlight ),  NameTagQuarter.Create( SceneNodes.Find( _Root, "CONTENT/QUARTER/NAME_TAG_QUARTER_004" ), _ChipDisabled, _ChipHighlight ) };
			NameTagLastSixteens = new [] { NameTagLastSixteen.Create( SceneNodes.Find( _Root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_001" ), _ChipDisabled, _ChipHighlight ), NameTagLastSixteen.Create( SceneNodes.Find( _Root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_002" ), _ChipDisabled, _ChipHighlight ), NameTagLastSixteen.Create( SceneNodes.Find( _Root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_003" ), _ChipDisabled, _ChipHighlight ), NameTagLastSixteen.Create( SceneNodes.Find( _Root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_004" ), _ChipDisabled, _ChipHighlight ), NameTagLastSixteen.Create( SceneNodes.Find( _Root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_005" ), _ChipDisabled, _ChipHighlight ), NameTagLastSixteen.Create( SceneNodes.Find( _Root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_006" ), _ChipDisabled, _ChipHighlight ), NameTagLastSixteen.Create( SceneNodes.Find( _Root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_007" ), _ChipDisabled, _ChipHighlight ), NameTagLastSixteen.Create( SceneNodes.Find( _Root, "CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_008" ), _ChipDisabled, _ChipHighlight ) };
			// ShowFirstRound reads FirstRoundEntries[0] to [15], so that array needs at least 16
			// entries or it throws.
			NameTagFirstRounds = new [] { NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_001" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_002" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_003" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_004" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_005" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_006" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_007" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_008" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_009" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_010" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_011" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_012" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_013" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_014" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_015" ), _ChipDisabled, _ChipHighlight ), NameTagFirstRound.Create( SceneNodes.Find( _Root, "CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_016" ), _ChipDisabled, _ChipHighlight ) };
		}

		static void SetupScene( SceneNode root, MaterialHandle layer0, MaterialHandle layer1, MaterialHandle layer2, MaterialHandle layer3, TrophyController controller ) {
			layer0.Material.renderQueue = 9000;
			layer1.Material.renderQueue = 9001;
			layer2.Material.renderQueue = 9002;
			layer3.Material.renderQueue = 9003;

			var content = SceneNodes.Find(root, "CONTENT");
			var static_items = SceneNodes.Find(root, "STATIC_ITEMS");
			// Cuts each name at its first whitespace, e.g. "BASE_001 (1)" becomes "BASE_001";
			// GetComponentsInChildren skips inactive objects by default, so inactive nodes keep
			// their full names.
			content.Transform.GetComponentsInChildren<Transform>().Where(j => j.name.Contains(" ")).Do(j => j.name = Regex.Replace(j.name, @"\s.*", ""));

			// Destroys only the MeshRenderer components of TEXT_ nodes, not their GameObjects.
			content.Transform.GetComponentsInChildren<MeshRenderer>().Where(j => j.name.StartsWith("TEXT_")).Do(UnityEngine.Object.DestroyImmediate);
			// STATIC_ITEMS children are set by exact name through SetMaterial, while CONTENT
			// children are matched by name prefix or equality below.
			SceneNodes.SetMaterial( static_items, layer0, "BACKGROUND" );
			SceneNodes.SetMaterial( static_items, layer1, "TABLE" );
			content.Transform.GetComponentsInChildren<MeshRenderer>().Where(j => j.name.StartsWith("BASE_")).Do(j => j.material = layer2.Material);
			SceneNodes.SetMaterial( static_items, layer3, "PIPES" );
			content.Transform.GetComponentsInChildren<MeshRenderer>().Where(j => j.name == "END_CAP").Do(j => j.material = layer3.Material);
			content.Transform.GetComponentsInChildren<MeshRenderer>().Where(j => j.name.StartsWith("NAME_TAG_CHIP_")).Do(j => j.material = layer3.Material);
			// Moves every active renderer under the root, in both subtrees, onto the offscreen
			// layer.
			root.Transform.GetComponentsInChildren<MeshRenderer>().Do(j=>j.gameObject.layer = RenderLayer.ToIndex(RenderLayers.Offscreen));

			var trophies = SceneNodes.Find(content, "WINNER/TROPHIES");
			controller.Trophies = trophies;
			// The result includes the trophies node's own transform, so the node itself is
			// deactivated too. The array is collected before the loop, so deactivating a parent
			// first skips no child.
			foreach(var j in trophies.Transform.GetComponentsInChildren<Transform>())
				j.gameObject.SetActive(false);
			// The controller receives Trophies before Prepare, Reset and Refresh run, in that
			// order.
			controller.Prepare();
			controller.Reset();
			controller.Refresh();

			// Runs after the controller calls, so the trophies end this setup at zero alpha.
			trophies.SetAlpha(0f);
		}

		public NameTagLast NameTagFinal {
			get { return _NameTagFinal; }
			private set { _NameTagFinal = value; }
		}

		public NameTagQuarter[] NameTagQuarters {
			get { return _NameTagQuarters; }
			private set { _NameTagQuarters = value; }
		}

		public NameTagFirstRound[] NameTagFirstRounds {
			get { return _NameTagFirstRounds; }
			private set { _NameTagFirstRounds = value; }
		}

		public NameTagLastSixteen[] NameTagLastSixteens {
			get { return _NameTagLastSixteens; }
			private set { _NameTagLastSixteens = value; }
		}

		public NameTagSemi[] NameTagSemis {
			get { return _NameTagSemis; }
			private set { _NameTagSemis = value; }
		}
		
		/// <summary>
		/// Disposes the controller, releases the six material handles to the pool, disposes every
		/// tag, then disposes the root last.
		/// </summary>
		public void Dispose() {
			Disposables.SafeDispose( _Controller );
                        
			PooledObjects.Release( _TextOpaque );
			PooledObjects.Release( _Shadow );
			PooledObjects.Release( _StencilWrite );
			PooledObjects.Release( _StencilMask );
			PooledObjects.Release( _ChipDisabled );
			PooledObjects.Release( _ChipHighlight );
			Disposables.SafeDispose( NameTagFinal );
			// The tag arrays are assigned in the constructor, so they are non-null here unless the
			// constructor threw.
			NameTagQuarters.Do( j => Disposables.SafeDispose( j ) );
			NameTagFirstRounds.Do( j => Disposables.SafeDispose( j ) );
			NameTagLastSixteens.Do( j => Disposables.SafeDispose( j ) );
			NameTagSemis.Do( j => Disposables.SafeDispose( j ) );
			Disposables.SafeDispose( _Root );
		}

		public void FadeOutPipes() {
			var pipes = SceneNodes.Find( _Root, "STATIC_ITEMS/PIPES" );
			// Renderer.material gives this renderer its own material instance, so swapping to the
			// fade shader leaves the shared layer3 material on END_CAP and the chips unchanged.
			pipes.Transform.GetComponent<Renderer>().material.shader = Globals.Shaders.Fade;
			// Tweens the pipes to zero alpha with linear easing and no looping.
			Tweens.FadeTo( pipes, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.45f, null, null );
		}

		/// <summary>
		/// Calls down the chain to ShowFirstRound, then each level disables the round two below and
		/// enables the round just below. After ShowFinal, the first-round, last-sixteen and quarter
		/// tags are disabled, the semis are enabled, and the final is assigned.
		/// </summary>
		public void ShowFinal( TournamentState state ) {
			ShowSemiFinals( state );
			// Must follow ShowSemiFinals, which enabled the quarters, because the later Disable is
			// what leaves them off.
			for(int index = 0; NameTagQuarters.Count() > index; ++index)
				NameTagQuarters[ index ].Disable();
			for(int index = 0; NameTagSemis.Count() > index; ++index)
				NameTagSemis[ index ].Enable();
			NameTagFinal.Assign( state.FinalEntry );
		}

		/// <summary>
		/// Needs QuarterEntries with at least 4 items, plus the entry arrays for every lower round.
		/// </summary>
		public void ShowQuarterFinals( TournamentState state ) {
			ShowLastSixteen( state );
			for(int index = 0; NameTagFirstRounds.Count() > index; ++index)
				NameTagFirstRounds[ index ].Disable();
			for(int index = 0; NameTagLastSixteens.Count() > index; ++index)
				NameTagLastSixteens[ index ].Enable();
			for(int index = 0; NameTagQuarters.Count() > index; ++index)
				NameTagQuarters[ index ].Assign( state.QuarterEntries[ index ] );
		}

		/// <summary>
		/// Bottom of the Show chain; it only assigns entries and changes no enabled state.
		/// </summary>
		public void ShowFirstRound( TournamentState state ) {
			for(int index = 0; NameTagFirstRounds.Count() > index; ++index)
				NameTagFirstRounds[ index ].Assign( state.FirstRoundEntries[ index ] );
		}

		/// <summary>
		/// The first-round tags are enabled here, and a later level in the chain disables them
		/// again.
		/// </summary>
		public void ShowLastSixteen( TournamentState state ) {
			ShowFirstRound( state );
			for(int index = 0; NameTagFirstRounds.Count() > index; ++index)
				NameTagFirstRounds[ index ].Enable();
			for(int index = 0; NameTagLastSixteens.Count() > index; ++index)
				NameTagLastSixteens[ index ].Assign( state.LastSixteenEntries[ index ] );
		}
                
		/// <summary>
		/// Needs SemiEntries with at least 2 items.
		/// </summary>
		public void ShowSemiFinals( TournamentState state ) {
			ShowQuarterFinals( state );
			for(int index = 0; NameTagLastSixteens.Count() > index; ++index)
				NameTagLastSixteens[ index ].Disable();
			for(int index = 0; NameTagQuarters.Count() > index; ++index)
				NameTagQuarters[ index ].Enable();
			for(int index = 0; NameTagSemis.Count() > index; ++index)
				NameTagSemis[ index ].Assign( state.SemiEntries[ index ] );
		}

		/// <summary>
		/// The Highlight methods do not call each other, so each one changes only its own round and
		/// the round below it.
		/// </summary>
		public void HighlightFinal() {
			NameTagSemis.Do( j=>j.Disable() );
			NameTagFinal.Highlight();
		}

		public void HighlightQuarterFinals() {
			NameTagLastSixteens.Do( j=>j.Disable() );
			NameTagQuarters.Do( j=> j.Highlight() );
		}

		/// <summary>
		/// Highlights only, because no round below is disabled at this stage.
		/// </summary>
		public void HighlightFirstRound() {
			NameTagFirstRounds.Do( j=>j.Highlight() );
		}

		public void HighlightLastSixteen() {
			NameTagFirstRounds.Do( j=>j.Disable() );
			NameTagLastSixteens.Do( j=> j.Highlight() );
		}
		
		public void HighlightSemiFinals() {
			NameTagQuarters.Do( j=>j.Disable() );
			NameTagSemis.Do( j=> j.Highlight() );
		}
	}
}
