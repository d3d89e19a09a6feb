/*
 * Builds one reusable trophy row made of a root, a background and two labels, whose content is
 * filled in later. PB must run before any row is constructed, because every background is built
 * from the static size, mesh and material that PB sets. A row is created without a parent,
 * attached with KB, and filled or refilled with QB, which stores the index and writes the trophy's
 * texts and icon UVs. Dispose destroys the row's own mesh copy, then releases the children before
 * the root.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using UnityEngine;

	public sealed class CRC : BE, IDisposable
	{
		/// <summary>
		/// Set by PB and shared by all rows: either the caller's material or a copy of it with its
		/// shader replaced.
		/// </summary>
		private static Material sharedMaterial;

		/// <summary>
		/// Built once in PB from rowSize and textureSize, so every row starts from the same mesh.
		/// </summary>
		private static Mesh sharedMesh;

		private static EI rowSize;

		private static YK textureSize;

		private readonly YL background;

		private readonly KI root;

		private readonly VD mainLabel;

		private readonly VD subLabel;

		private int rowIndex;

		public CRC(WJ context)
		{
			this.root = new KI("TrophyRowView", default(YK?), default(QG?), (QD)null, (WJ)null, 0f);
			this.background = CRC.CreateBackground(this.root, context);
			this.mainLabel = CRC.CreateMainLabel(this.root, context);
			this.subLabel = CRC.CreateSubLabel(this.root, context);
		}

		/// <summary>
		/// Reads the static fields, so it gets a real mesh and size only if PB has already run.
		/// </summary>
		private static YL CreateBackground(QD parent, WJ context)
		{
			QG? position = UG.CB(new UG(0f, 0f));
			return YL.LR(sharedMaterial, sharedMesh, EI.CB(rowSize), context, "Background", position, 4f, parent, 1f, 1f);
		}

		private static Mesh CreateMesh()
		{
			YK size = EI.CB(rowSize);
			// One row of four cells, each 40 high. Their widths add up as 56 + 396 + 316 + 14 =
			// 782, so the last cell ends at x 782, inside the 796-wide row size.
			RH[][] rows = new RH[1][];
			RH[] cells = new RH[4];
			cells[0] = new RH(XG.EB(new XG(0f, 0f, 56f, 40f)), VR.AB.IB, true);
			cells[1] = new RH(XG.EB(new XG(56f, 0f, 396f, 40f)), VR.HB.IB, true);
			cells[2] = new RH(XG.EB(new XG(452f, 0f, 316f, 40f)), VR.HB.IB, true);
			cells[3] = new RH(XG.EB(new XG(768f, 0f, 14f, 40f)), VR.EB.IB, true);
			rows[0] = cells;
			return WH.AB(size, textureSize, default(YM), rows);
		}

		private static VD CreateMainLabel(QD parent, WJ context)
		{
			// x 64 places the main label 8 units to the right of the 56-wide first cell.
			QG? position = UG.CB(new UG(64f, 6f));
			XD font = XQ.AO.OC;
			return VD.LR("MainLabel", string.Empty, font, default(Color?), parent, position, 0f, context, TextAnchor.UpperLeft, TextAlignment.Left, 16.5f, 1f, default(float?), default(CCText.BoundingMode));
		}

		private static VD CreateSubLabel(QD parent, WJ context)
		{
			QG? position = UG.CB(new UG(430f, 8f));
			XD font = XQ.AO.KC;
			return VD.LR("SubLabel", string.Empty, font, default(Color?), parent, position, 0f, context, TextAnchor.UpperLeft, TextAlignment.Left, 15f, 1f, default(float?), default(CCText.BoundingMode));
		}

		/// <summary>
		/// Order matters here: rowSize and textureSize must be assigned before CreateMesh reads
		/// them. When the material's shader name already equals resources.FB's name, the material
		/// is used as is. Otherwise new Material copies it, so setting the shader leaves the
		/// caller's material unchanged.
		/// </summary>
		public static void PB(AE resources, Material material)
		{
			rowSize = new EI(796f, 40f);
			textureSize = JI.UB(material);
			sharedMesh = CRC.CreateMesh();
			if (material.shader.name == resources.FB.name)
			{
				sharedMaterial = material;
				return;
			}
			sharedMaterial = new Material(material);
			sharedMaterial.shader = resources.FB;
		}

		public int JB
		{
			get
			{
				return rowIndex;
			}

			private set
			{
				rowIndex = value;
			}
		}

		public void Dispose()
		{
			// The static mesh is shared by every row, so only this row's own mesh instance (made
			// when QB reads MeshFilter.mesh) is destroyed here.
			Mesh ownMesh = this.background.LL.GetComponent<MeshFilter>().sharedMesh;
			if (ownMesh != sharedMesh)
			{
				UnityEngine.Object.Destroy(ownMesh);
			}
			UJ.AB(this.background);
			UJ.AB(this.mainLabel);
			UJ.AB(this.subLabel);
			UJ.AB(this.root);
		}

		public void QB(int index, FTC.ETC trophy)
		{
			this.JB = index;
			this.mainLabel.PR = trophy.HB;
			this.subLabel.PR = trophy.IB;
			// Reading MeshFilter.mesh gives this row its own mesh instance, so editing its UVs
			// leaves the shared mesh untouched. uv returns a copy of the array, which is why the
			// four replaced entries (0, 1, 8, 9) only take effect once the array is written back
			// through mesh.uv.
			Vector2[] uv = this.background.LL.GetComponent<MeshFilter>().mesh.uv;
			Mesh mesh = this.background.LL.GetComponent<MeshFilter>().mesh;
			BI icon = new BI(textureSize, trophy.GB);
			uv[0] = icon.FB;
			uv[1] = icon.HB;
			uv[8] = icon.EB;
			uv[9] = icon.GB;
			mesh.uv = uv;
			ZJ.VB(this.mainLabel, trophy.JB, false);
			ZJ.VB(this.subLabel, trophy.JB, false);
		}

		/// <summary>
		/// The constructor creates root without a parent, so this call is what places a row. QL is
		/// zeroed after the new parent is set.
		/// </summary>
		public void KB(QD parent)
		{
			this.root.UL = parent;
			this.root.QL = Vector3.zero;
		}
	}
}
