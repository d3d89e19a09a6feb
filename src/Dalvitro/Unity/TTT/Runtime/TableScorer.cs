/*
 * Builds the table, the score machine and a ground occlusion object, and gives them reflective or
 * plain materials. It shows four numbers by moving texture offsets on digit objects across a
 * texture split into 5 columns and 6 rows. SwapSides exchanges which digit objects belong to which
 * player. Knock pushes the machine and later deactivates it, and ResetDisplay reactivates it and
 * shows zeros. RM releases the five materials built here.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class TableScorer : SD
    {
        private readonly SM digitsMaterial;
        private readonly QD scorerMachine;
        private readonly SM machineMaterial;
        private readonly SM occlusionMaterial;
        private readonly SM tableMaterial;
        private readonly Vector2 digitsOrigin;
        private readonly SM groundOcclusionMaterial;
        private readonly Vector2 digitCellSize;
        
        private QD playerOneVictories;
        private QD playerOneScore;
        private QD playerTwoVictories;
        private QD playerTwoScore;

        public TableScorer(bool useReflection) {

			QD scorer = XQ.YO.HB.BB( null, null, null, null, "TableScorer", null, null, false );
			// This object takes the scorer's LL, so both share the same LL.
			base.LL = ((PD)scorer).LL; 

			HN tableFactory = XQ.SO.PO.FB;
			Vector3? tablePosition = new Vector3( 0f, 0f, 0f );
			string tableName = "Table";
			QD table = tableFactory.BB( tablePosition, null, null, BNC.MB, tableName, (QD)this, null, false );
			
			HN machineFactory = XQ.SO.PO.DB;
			Vector3? machinePosition = new Vector3( 0f, 0f, 0f );
			string machineName = "Machine";
			scorerMachine = machineFactory.BB( machinePosition, null, null, BNC.MB, machineName, (QD)this, null, false );
					
		    // useReflection selects the PQ sources. In both branches the machine and the table use
		    // the same source but are built from separate TM instances.
		    if(useReflection) {
				digitsMaterial = new TM( XQ.BP.LB, XQ.WQ.QQ.PQ.AB, null ).RB();
				machineMaterial = new TM( XQ.BP.LB, XQ.WQ.QQ.PQ.BB, null ).RB();
	 			tableMaterial = new TM( XQ.BP.LB, XQ.WQ.QQ.PQ.BB, null ).RB();
			} else {
				digitsMaterial = new TM( XQ.BP.LB, XQ.WQ.QQ.AB, null ).RB();
				machineMaterial = new TM( XQ.BP.LB, XQ.WQ.QQ.CB, null ).RB();
	 			tableMaterial = new TM( XQ.BP.LB, XQ.WQ.QQ.CB, null ).RB();
			}

		    occlusionMaterial = new TM( XQ.BP.AB, XQ.WQ.QQ.BB, null ).RB();

		    HN occlusionFactory = XQ.SO.PO.EB;
			Vector3? occlusionPosition = new Vector3( 4.934762f, 0.01f, 0f ); 
			string occlusionName = "Occlusion";
			QD occlusion = occlusionFactory.BB( occlusionPosition, null, null, BNC.MB, occlusionName, (QD)this, null, false );
		    groundOcclusionMaterial = new TM( XQ.BP.AB, XQ.WQ.QQ.DB, null ).RB(); 
		    groundOcclusionMaterial.VB.renderQueue = ABC.LB;
		    RK.DB( occlusion, groundOcclusionMaterial );

		    RK.DB( table, tableMaterial );
		    RK.DB( scorerMachine, occlusionMaterial, "SCORERMACHINE_OCCLUSION");
		    RK.DB( scorerMachine, machineMaterial, "SCORERMACHINE");
		    RK.DB( scorerMachine, machineMaterial, "SCORERMACHINE_REFLECTION");

		    // Children ending in _R fill the playerOne fields and those ending in _L fill the
		    // playerTwo fields; SwapSides later exchanges them.
		    playerOneVictories = RK.HB(scorer, "scorer_mini_R");
		    playerTwoVictories = RK.HB(scorer, "scorer_mini_L");
		    playerOneScore = RK.HB(scorer, "scorer_main_R");
		    playerTwoScore = RK.HB(scorer, "scorer_main_L");

		    RK.DB( playerOneVictories, digitsMaterial );
		    RK.DB( playerTwoVictories, digitsMaterial );
		    RK.DB( playerOneScore, digitsMaterial );
		    RK.DB( playerTwoScore, digitsMaterial );

			playerOneVictories.UL = scorerMachine;
		    playerTwoVictories.UL = scorerMachine;
		    playerOneScore.UL = scorerMachine;
		    playerTwoScore.UL = scorerMachine;
		    // A cell of 0.2 by 1/6 splits the digit texture into 5 columns and 6 rows, 30 cells in
		    // all. The origin y of 5/6 puts cell 0 in the top row, since texture y grows upward.
		    digitCellSize = new Vector2( 0.2f, 1f/6f);
		    digitsOrigin = new Vector2( 0f , digitCellSize.y * 5 );

		    foreach(QD scorerObject in new QD[] { playerTwoVictories, playerOneVictories, playerTwoScore, playerOneScore }) {
		        ((PD)scorerObject).LL.renderer.material.mainTextureScale = digitCellSize;
				scorerObject.PL = BNC.MB;
		    }

			RK.HB( scorerMachine, "SCORERMACHINE" ).PL = BNC.MB;
			RK.HB( scorerMachine, "SCORERMACHINE_OCCLUSION" ).PL = BNC.MB;

		    // All four displays start at zero.
		    ShowScores( new YCD( 0, 0, 0, 0 ) );
		}		

	    public void Tint( Color color ) {
	        machineMaterial.VB.shader = XQ.BP.MB;
	        machineMaterial.BC( "_Color", color );
	        tableMaterial.VB.shader = XQ.BP.MB;
	        tableMaterial.BC( "_Color", color );
	    }

        public void SwapSides()
	    {
	        // Only the references are swapped, and nothing is redrawn until ShowScores runs;
	        // ChangeSides calls it right after.
	        QD left = playerOneVictories;
	        QD right = playerOneScore;
	        playerOneVictories = playerTwoVictories;
	        playerOneScore = playerTwoScore;
	        playerTwoVictories = left;
	        playerTwoScore = right;
	    }

	    public void ChangeSides( VCD scorePositions ) {
	        SwapSides();
	        ShowScores( scorePositions );
	    }

	    public int GetOrientation() {
	        // Returns -1 when GK.BB accepts XL's y euler angle against 170 and 190, and 1
	        // otherwise.
	        return GK.BB( XL.eulerAngles.y, 170f, 190f ) ? -1 : 1;
	    }

        public void Knock( float pow ) {
			MeshRenderer[] renderers = ((PD)scorerMachine).LL.GetComponentsInChildren<MeshRenderer>();
			BK.AB( renderers, r => r.material.shader = XQ.BP.CB );
			occlusionMaterial.VB.shader = XQ.BP.BB;

	        MeshCollider collider = scorerMachine.IM<MeshCollider>();
            Rigidbody h = scorerMachine.IM<Rigidbody>();
        
            // The force along x scales with pow, so pow 0.5 gives 600 * 0.5 = 300.
            h.AddForce( 600f * pow, 0f, 0f );

            ZJ.VB( scorerMachine, 1f, true );
            // The callback makes the body kinematic, destroys the collider and rigidbody, and
            // restores shader LB on the renderers and AB on the occlusion child. It then returns
            // VL to zero and deactivates every Transform under the machine, the machine included.
            ZJ.EB( scorerMachine, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.3f, null, () => {
                h.isKinematic = true;
                UnityEngine.Object.Destroy( collider );
                UnityEngine.Object.Destroy( h );
                               
				ZJ.VB( scorerMachine, 1f, true );

				MeshRenderer[] kg = ((PD)scorerMachine).LL.GetComponentsInChildren<MeshRenderer>();
				BK.AB( kg, r => r.material.shader = XQ.BP.LB );
			    
				((PD)RK.HB( scorerMachine, "SCORERMACHINE_OCCLUSION" )).LL.renderer.material.shader = XQ.BP.AB;

                scorerMachine.VL = new Vector3(0,0,0);
				
				Transform[] kj = ((PD)scorerMachine).LL.GetComponentsInChildren<Transform>();
				BK.AB( kj, t => t.gameObject.SetActive( false ) );
            } );
	    }

	    public void ResetDisplay() {
			// Passing true is needed because Knock deactivated these objects. Without it, the
			// inactive ones would not be found and would stay hidden.
			Transform[] ar = ((PD)scorerMachine).LL.GetComponentsInChildren<Transform>( true );
			BK.AB( ar, t => t.gameObject.SetActive( true ) );

	        ShowScores( new YCD( 0, 0, 0, 0 ) );
	    }
		
		public void ShowScores( VCD ge ) {
            // Victory values are shifted by 25, so a victory count of 0 shows cell 25, in column 0
            // of the bottom row. Score values start at cell 0.
            ShowDigits( (PD)playerOneVictories, ge.CB.CB + 25 );
            ShowDigits( (PD)playerOneScore, ge.CB.DB );
            ShowDigits( (PD)playerTwoVictories, ge.DB.CB + 25 );
            ShowDigits( (PD)playerTwoScore, ge.DB.DB );
        }

        /// <summary>
        /// Only the five materials built in the constructor are released here, after the base
        /// teardown.
        /// </summary>
        protected override void RM() {
            base.RM();
            Dalvitro.Unity.TTT.Runtime.PM.AB<SM>( digitsMaterial );
            Dalvitro.Unity.TTT.Runtime.PM.AB<SM>( machineMaterial );
            Dalvitro.Unity.TTT.Runtime.PM.AB<SM>( occlusionMaterial );
            Dalvitro.Unity.TTT.Runtime.PM.AB<SM>( tableMaterial );
            Dalvitro.Unity.TTT.Runtime.PM.AB<SM>( groundOcclusionMaterial );
        }

		private float DigitColumn( int value ) {
		    // For example, value 7 gives 7 % 5 = 2, so the x offset is 0.4.
		    return digitCellSize.x * ( value % 5f );
		}

        private float DigitRow( int value ) {
            // For example, value 7 gives 7 / 5 = 1.4, which floors to row 1, so y = 5/6 - 1/6 =
            // 4/6. Value 25 gives row 5 and y 0. The % 6 wraps at 30, so 30 shows the same cell as
            // 0.
            return digitsOrigin.y - Mathf.Floor( value / 5f % 6f ) * digitCellSize.y;
        }

        private void ShowDigits( PD gScorerObject , Vector2 newPos ) {
            // Renderer.material returns a per-renderer instance, so each of the four digit objects
            // keeps its own offset.
            gScorerObject.LL.renderer.material.mainTextureOffset = newPos;
        }

		private void ShowDigits( PD gScorerObject,  int value ) {
		    Vector2 po = new Vector2( DigitColumn( value ) , DigitRow( value )  );
		    ShowDigits( gScorerObject, po );
		}
    }
}
