/*
 * Sets up a bracket scene and fills it from results, with rounds of 16, 8, 4, 2 and 1 name-tag
 * entries. The constructor builds six materials, then SetUpScene renames, strips and re-materials
 * the scene's renderers, and only after that are the entries for each round created from paths
 * inside the tree. TC, UC, SC, VC and RC each call the one before, so each covers one more round:
 * the first round takes results.AC, the last sixteen BC, the quarters ZB, the semis CC and the
 * final results.VB. Dispose releases the trophies, the materials, every entry and finally the
 * tree.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Owns the tree, the materials and all five rounds of entries for its whole lifetime; none of
	/// them are replaced after the constructor.
	/// </summary>
	public sealed class OWE : IDisposable
	{
		private readonly HM backgroundMaterial;

		private readonly HM tableMaterial;

		private readonly HM baseMaterial;

		private readonly HM pipeMaterial;

		private readonly HM chipDisabledMaterial;

		private readonly HM chipHighlightMaterial;

		private readonly OD tree;

		private readonly PCC trophies;

		/// <summary>
		/// The round fields are written only through the private setters in the constructor. Their
		/// lengths are fixed there, and the loops below rely on them: semis 2, quarters 4, last
		/// sixteen 8, first round 16.
		/// </summary>
		private GXE final;

		private CXE[] quarterFinals;

		private DXE[] firstRound;

		private EXE[] lastSixteen;

		private FXE[] semiFinals;

		public GXE LC
		{
			get
			{
				return this.final;
			}
			private set
			{
				this.final = value;
			}
		}

		public CXE[] MC
		{
			get
			{
				return this.quarterFinals;
			}
			private set
			{
				this.quarterFinals = value;
			}
		}

		public DXE[] NC
		{
			get
			{
				return this.firstRound;
			}
			private set
			{
				this.firstRound = value;
			}
		}

		public EXE[] OC
		{
			get
			{
				return this.lastSixteen;
			}
			private set
			{
				this.lastSixteen = value;
			}
		}

		public FXE[] PC
		{
			get
			{
				return this.semiFinals;
			}
			private set
			{
				this.semiFinals = value;
			}
		}

		/// <summary>
		/// The materials must exist before SetUpScene, and SetUpScene must run before the entries
		/// are built, because it strips name suffixes inside CONTENT and the paths below name exact
		/// objects.
		/// </summary>
		public OWE(PCC trophies)
		{
			this.trophies = trophies;
			var _tree = KQ.CO.RN.SB.BB(default(Vector3?), default(Quaternion?), default(float?), (KJ)null, "KnockoutTree_OffscreenRender", (OD)null, default(Vector3?), false);
			this.tree = _tree;
			var _backgroundMaterial = new IM(KQ.LO.LB, KQ.JQ.ZO.RG, "Layer0").LB();
			this.backgroundMaterial = _backgroundMaterial;
			var _tableMaterial = new IM(KQ.LO.AB, KQ.JQ.ZO.RG, "Layer1").LB();
			this.tableMaterial = _tableMaterial;
			var _baseMaterial = new IM(KQ.LO.AB, KQ.JQ.ZO.RG, "Layer2").LB();
			this.baseMaterial = _baseMaterial;
			var _pipeMaterial = new IM(KQ.LO.LB, KQ.JQ.ZO.RG, "Layer3").LB();
			this.pipeMaterial = _pipeMaterial;
			var _chipDisabledMaterial = new IM(KQ.LO.LB, KQ.JQ.ZO.RG, "Layer3ChipDisabled").LB();
			this.chipDisabledMaterial = _chipDisabledMaterial;
			var _chipHighlightMaterial = new IM(KQ.LO.LB, KQ.JQ.ZO.RG, "Layer3ChipHighlight").LB();
			this.chipHighlightMaterial = _chipHighlightMaterial;
			this.chipDisabledMaterial.NB = new Vector2(0f, -0.1816f);
			this.chipHighlightMaterial.NB = new Vector2(0.3516f, 0f);
			// Both chip materials share queue 9002 with the base material set in SetUpScene, which
			// puts them after the table (9001) and before the pipes (9003).
			this.chipDisabledMaterial.OB.renderQueue = 9002;
			this.chipHighlightMaterial.OB.renderQueue = 9002;
			OWE.SetUpScene(this.tree, this.backgroundMaterial, this.tableMaterial, this.baseMaterial, this.pipeMaterial, trophies);
			// Every entry in every round gets the same two shared chip materials, so one instance
			// of each serves all 31 entries.
			this.LC = GXE.WB(this.tree.HB("CONTENT/FINAL/NAME_TAG_FINAL"), this.chipDisabledMaterial, this.chipHighlightMaterial);
			this.PC = new FXE[]
			{
				FXE.WB(this.tree.HB("CONTENT/SEMI/NAME_TAG_SEMI_001"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				FXE.WB(this.tree.HB("CONTENT/SEMI/NAME_TAG_SEMI_002"), this.chipDisabledMaterial, this.chipHighlightMaterial)
			};
			this.MC = new CXE[]
			{
				CXE.WB(this.tree.HB("CONTENT/QUARTER/NAME_TAG_QUARTER_001"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				CXE.WB(this.tree.HB("CONTENT/QUARTER/NAME_TAG_QUARTER_002"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				CXE.WB(this.tree.HB("CONTENT/QUARTER/NAME_TAG_QUARTER_003"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				CXE.WB(this.tree.HB("CONTENT/QUARTER/NAME_TAG_QUARTER_004"), this.chipDisabledMaterial, this.chipHighlightMaterial)
			};
			this.OC = new EXE[]
			{
				EXE.WB(this.tree.HB("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_001"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				EXE.WB(this.tree.HB("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_002"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				EXE.WB(this.tree.HB("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_003"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				EXE.WB(this.tree.HB("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_004"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				EXE.WB(this.tree.HB("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_005"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				EXE.WB(this.tree.HB("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_006"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				EXE.WB(this.tree.HB("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_007"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				EXE.WB(this.tree.HB("CONTENT/LAST_SIXTEEN/NAME_TAG_LAST_SIXTEEN_008"), this.chipDisabledMaterial, this.chipHighlightMaterial)
			};
			// Array index i holds NAME_TAG_FIRST_ROUND_(i+1), so index 0 is _001 and index 15 is
			// _016; TC relies on this to line results.AC[j] up with the right tag.
			this.NC = new DXE[]
			{
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_001"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_002"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_003"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_004"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_005"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_006"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_007"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_008"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_009"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_010"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_011"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_012"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_013"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_014"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_015"), this.chipDisabledMaterial, this.chipHighlightMaterial),
				DXE.WB(this.tree.HB("CONTENT/FIRST_ROUND/NAME_TAG_FIRST_ROUND_016"), this.chipDisabledMaterial, this.chipHighlightMaterial)
			};
		}

		private static void SetUpScene(OD tree, HM backgroundMaterial, HM tableMaterial, HM baseMaterial, HM pipeMaterial, PCC trophies)
		{
			// Unity draws lower render queues first, so these values put the background, table,
			// base and pipes in that order.
			backgroundMaterial.OB.renderQueue = 9000;
			tableMaterial.OB.renderQueue = 9001;
			baseMaterial.OB.renderQueue = 9002;
			pipeMaterial.OB.renderQueue = 9003;
			var _content = tree.HB("CONTENT");
			var _staticItems = tree.HB("STATIC_ITEMS");
			// Cuts each name at its first whitespace, so "END_CAP 1" becomes "END_CAP". The exact
			// END_CAP comparison below matches only after this step. Names without a space are
			// left as they are.
			_content.TL.GetComponentsInChildren<Transform>().Where(x => x.name.Contains(" ")).AB(delegate(Transform x)
			{
				x.name = Regex.Replace(x.name, @"\s.*", "");
			});
			// DestroyImmediate removes only the MeshRenderer component from objects whose names
			// start with TEXT_; their GameObjects stay in place.
			_content.TL.GetComponentsInChildren<MeshRenderer>().Where(x => x.name.StartsWith("TEXT_")).AB(new Action<MeshRenderer>(UnityEngine.Object.DestroyImmediate));
			_staticItems.DB(backgroundMaterial, "BACKGROUND");
			_staticItems.DB(tableMaterial, "TABLE");
			_content.TL.GetComponentsInChildren<MeshRenderer>().Where(x2 => x2.name.StartsWith("BASE_")).AB(delegate(MeshRenderer x2)
			{
				x2.material = baseMaterial.OB;
			});
			_staticItems.DB(pipeMaterial, "PIPES");
			_content.TL.GetComponentsInChildren<MeshRenderer>().Where(x2 => x2.name == "END_CAP").AB(delegate(MeshRenderer x2)
			{
				x2.material = pipeMaterial.OB;
			});
			// The NAME_TAG_CHIP_ renderers get the pipe material here, while the chip materials go
			// to each entry separately in the constructor.
			_content.TL.GetComponentsInChildren<MeshRenderer>().Where(x2 => x2.name.StartsWith("NAME_TAG_CHIP_")).AB(delegate(MeshRenderer x2)
			{
				x2.material = pipeMaterial.OB;
			});
			// Unlike the passes above, this one walks the whole tree, so renderers under
			// STATIC_ITEMS have their layer set as well.
			tree.TL.GetComponentsInChildren<MeshRenderer>().AB(delegate(MeshRenderer x2)
			{
				x2.gameObject.layer = KJ.EB(OL.AB);
			});
			var _trophyObject = _content.HB("WINNER/TROPHIES");
			trophies.CB = _trophyObject;
			// GetComponentsInChildren includes the root's own Transform, so the TROPHIES object
			// itself is deactivated along with all of its children.
			Transform[] componentsInChildren = _trophyObject.TL.GetComponentsInChildren<Transform>();
			foreach (Transform transform in componentsInChildren)
			{
				transform.gameObject.SetActive(false);
			}
			trophies.EB();
			trophies.DB();
			trophies.FB();
			_trophyObject.SM(0f);
		}

		/// <summary>
		/// Releases the trophies and materials first, then every round's entries, and the tree
		/// last.
		/// </summary>
		public void Dispose()
		{
			((IDisposable)this.trophies).AB();
			this.backgroundMaterial.AB();
			this.tableMaterial.AB();
			this.baseMaterial.AB();
			this.pipeMaterial.AB();
			this.chipDisabledMaterial.AB();
			this.chipHighlightMaterial.AB();
			((IDisposable)this.LC).AB();
			this.MC.AB(delegate(CXE x)
			{
				((IDisposable)x).AB();
			});
			this.NC.AB(delegate(DXE x)
			{
				((IDisposable)x).AB();
			});
			this.OC.AB(delegate(EXE x)
			{
				((IDisposable)x).AB();
			});
			this.PC.AB(delegate(FXE x)
			{
				((IDisposable)x).AB();
			});
			((IDisposable)this.tree).AB();
		}

		/// <summary>
		/// Swaps the shader on the PIPES renderer, then calls NJ.EB on that object with 0 and 0.45,
		/// linear easing and no looping.
		/// </summary>
		public void QC()
		{
			var pipes = this.tree.HB("STATIC_ITEMS/PIPES");
			pipes.TL.GetComponent<Renderer>().material.shader = KQ.LO.BB;
			NJ.EB(pipes, new float?(0f), default(float?), global::iTween.EaseType.linear, default(float?), true, global::iTween.LoopType.none, null, new float?(0.45f), null, null);
		}

		/// <summary>
		/// Runs VC, which already covers every round up to the semis. It then calls UB on the
		/// quarters and SB on the semis, and gives the final results.VB.
		/// </summary>
		public void RC(WWE results)
		{
			this.VC(results);
			for (int j = 0; j < 4; j++)
			{
				this.MC[j].UB();
			}
			for (int k = 0; k < 2; k++)
			{
				this.PC[k].SB();
			}
			this.LC.VB(results.VB);
		}

		/// <summary>
		/// For a given stage, each of these methods follows one pattern: UB on the round two back,
		/// SB on the previous round and VB with results on the newest round. Here that is the first
		/// round, the last sixteen and then ZB[0..3] for the quarters.
		/// </summary>
		public void SC(WWE results)
		{
			this.UC(results);
			for (int j = 0; j < 16; j++)
			{
				this.NC[j].UB();
			}
			for (int k = 0; k < 8; k++)
			{
				this.OC[k].SB();
			}
			for (int l = 0; l < 4; l++)
			{
				this.MC[l].VB(results.ZB[l]);
			}
		}

		/// <summary>
		/// This is the base of the chain, since every other results method reaches it. results.AC
		/// must hold at least 16 items, taken in bracket order.
		/// </summary>
		public void TC(WWE results)
		{
			for (int j = 0; j < 16; j++)
			{
				this.NC[j].VB(results.AC[j]);
			}
		}

		/// <summary>
		/// Puts results.BC[0..7] onto the last sixteen after calling SB on every first-round entry;
		/// BC needs at least 8 items.
		/// </summary>
		public void UC(WWE results)
		{
			this.TC(results);
			for (int j = 0; j < 16; j++)
			{
				this.NC[j].SB();
			}
			for (int k = 0; k < 8; k++)
			{
				this.OC[k].VB(results.BC[k]);
			}
		}

		/// <summary>
		/// Puts results.CC[0..1] onto the semis. Calling this also repeats every step from SC, UC
		/// and TC, so the earlier rounds get their values again.
		/// </summary>
		public void VC(WWE results)
		{
			this.SC(results);
			for (int j = 0; j < 8; j++)
			{
				this.OC[j].UB();
			}
			for (int k = 0; k < 4; k++)
			{
				this.MC[k].SB();
			}
			for (int l = 0; l < 2; l++)
			{
				this.PC[l].VB(results.CC[l]);
			}
		}

		/// <summary>
		/// Each of these five methods calls UB on one round and TB on the next. In bracket order
		/// they are YC, ZC, XC, AD and then this one, which ends on the final.
		/// </summary>
		public void WC()
		{
			this.PC.AB(delegate(FXE x)
			{
				x.UB();
			});
			this.LC.TB();
		}

		/// <summary>
		/// UB on the last sixteen, then TB on the quarters.
		/// </summary>
		public void XC()
		{
			this.OC.AB(delegate(EXE x)
			{
				x.UB();
			});
			this.MC.AB(delegate(CXE x)
			{
				x.TB();
			});
		}

		/// <summary>
		/// Unlike the others, this one calls only TB on the first round, since no earlier round
		/// exists.
		/// </summary>
		public void YC()
		{
			this.NC.AB(delegate(DXE x)
			{
				x.TB();
			});
		}

		/// <summary>
		/// UB on the first round, then TB on the last sixteen.
		/// </summary>
		public void ZC()
		{
			this.NC.AB(delegate(DXE x)
			{
				x.UB();
			});
			this.OC.AB(delegate(EXE x)
			{
				x.TB();
			});
		}

		/// <summary>
		/// UB on the quarters, then TB on the semis.
		/// </summary>
		public void AD()
		{
			this.MC.AB(delegate(CXE x)
			{
				x.UB();
			});
			this.PC.AB(delegate(FXE x)
			{
				x.TB();
			});
		}
	}
}
