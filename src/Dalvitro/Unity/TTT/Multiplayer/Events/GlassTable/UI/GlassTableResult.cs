/*
 * Shows the final glass table scores as two numeric labels and a percentage bar comparing them.
 * The constructor prepares a hidden, flipped bar model and retains its material. RenderTo attaches
 * everything to a parent and shows it, and Dispose releases the retained material.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets.Score;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using AssetShaders = Dalvitro.Unity.TTT.Assets.Shaders;
using GlassTableTextures = Dalvitro.Unity.TTT.Assets.Textures.GlassTable;
using GlassTableModels = Dalvitro.Unity.TTT.Assets.Models.MiniGames.GlassTable;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI
{
	public class GlassTableResult : IEventSpecificResult
	{
		readonly uint p1;
		readonly uint p2;

		readonly IMaterialis percentageMaterialis;

		readonly PercentageBar percentageBar;
		readonly IInstance percentageBarModel;

		public static GlassTableResult Create(uint p1, uint p2)
		{
			var result = new GlassTableResult(p1, p2);
			return result;
		}

		GlassTableResult(uint p1, uint p2)
		{
			this.p1 = p1;
			this.p2 = p2;

			// Created with no parent and then disabled, so nothing shows until RenderTo places it.
			percentageBarModel = GlassTableModels.PercentageBar.Instantiate(null, null, null, UnityLayers.OrthoGui, "PercentageBar");
			percentageBarModel.Disable();
			// The 180-degree Z rotation is set only here; RenderTo changes parent, position, scale
			// and depth but leaves the rotation alone.
			percentageBarModel.SetLocalRotationZ(180.0f);

			// Retain here is paired with the Release in Dispose.
			percentageMaterialis = new Materialis(AssetShaders.AlphaSelfIllum, GlassTableTextures.Percentage).Retain();
			percentageBar = new PercentageBar(percentageBarModel, percentageMaterialis);
		}

		public void RenderTo(IInstance parent)
		{
			// "N0" gives group separators and no decimals in the current culture, so 12345 becomes
			// "12,345" under English formatting. P1 is left-anchored at x 45 and P2 right-anchored
			// at x 340 on the same row.
			Label.Create("P1 Score",
			             p1.ToString("N0"),
			             Styles.TitleSilver,
			             parent: parent,
			             fontSize: (SX) 48f,
			             position: new SPoint(45, 55),
			             zindex: 2 + Label.AddZIndexDebugValue(0.1f),
			             textAnchor: TextAnchor2.MiddleLeft,
			             minSize: 11.52f,
			             tracking: (SX) 3.072f);

			Label.Create("P2 Score",
			             p2.ToString("N0"),
			             Styles.TitleSilver,
			             parent: parent,
			             fontSize: (SX) 48f,
			             position: new SPoint(340, 55),
			             zindex: 2 + Label.AddZIndexDebugValue(0.1f),
			             textAnchor: TextAnchor2.MiddleRight,
			             minSize: 11.52f,
			             tracking: (SX) 3.072f);

			percentageBarModel.Parent = parent;
			percentageBarModel.LocalPosition = new SPoint(62, 85);
			percentageBarModel.LocalScale = new Vector3((SX) 0.5f, (SY) 0.5f);
			percentageBarModel.LocalZ = 3;
			percentageBarModel.Enable();

			// The bar is filled only after its model has been parented, positioned and enabled.
			percentageBar.SetBar(p1, p2);
		}

		public void Dispose() { percentageMaterialis.Release(); }
	}
}
