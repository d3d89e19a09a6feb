/*
 * Builds one row of the trophies-won list: a background strip from the trophies atlas with an icon
 * cell and two text labels. Initialise must run first, since it fills the static size, texture
 * size, material and shared background mesh that every row's graphic uses. Each row then swaps in
 * its own trophy icon by rewriting UVs on its instance mesh.
 */
using System;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using static Dalvitro.Unity.Extensions.NumericExtensions;
using Lanrimex.Core;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.UI.TrophiesWon
{
    internal class TrophiesWonRowView : IDisposable
    {
        #region [Fields: Static]
        private static Material backgroundGraphicMaterial;
        private static Mesh backgroundGraphicMesh;
        private static SSize size;
        private static Size textureSize;
        #endregion
        #region [Fields: Instance]
        private readonly Graphic graphic;
        private readonly OverlayGroup instance;
        private readonly Label mainLabel;
        private readonly TrophiesWonViewModel.Row model;
        private readonly Label subLabel;
        #endregion
        #region [C-tor]
        /// <summary>
        /// Order matters here: size and textureSize must be set before CreateBackgroundMesh reads
        /// them.
        /// </summary>
        public static void Initialise(IMaterialis materialis)
        {
            var material = materialis.Material;
            size = new SSize(796, 40);
            textureSize = OverlayExtensions.TextureSize(material);
            backgroundGraphicMesh = CreateBackgroundMesh();
            backgroundGraphicMaterial = material;
        }

        private static Graphic CreateBackgroundGraphic(IInstance parent)
        {
            var material = backgroundGraphicMaterial;
            var mesh = backgroundGraphicMesh;
            return Graphic.Create(
                    material,
                    mesh,
                    size,
                    null,
                    "Background",
                    new SPoint(0, 0),
                    parent: parent);
        }

        /// <summary>
        /// Lays four quads left to right across a strip 40 high: icon 0–56, main label 56–452, sub
        /// label 452–768 and right end 768–782. The icon cell starts with the BronzeOff region,
        /// which SetTrophyUvs replaces per row.
        /// </summary>
        private static Mesh CreateBackgroundMesh()
        {
            return PlaneFromVertsAndUvsBuilder2
                    .Build(
                            size,
                            textureSize,
                            GuiPivotPoints.TopLeft,
                            new[]
                                {
                                    new[]
                                        {
                                            new PixVert2(new SRect(0, 0, 56, 40), TrophiesAtlas.BronzeOff.Rect),    // Icon
                                            new PixVert2(new SRect(56, 0, 396, 40), TrophiesAtlas.Stretch.Rect),    // Label
                                            new PixVert2(new SRect(452, 0, 316, 40), TrophiesAtlas.Stretch.Rect),   // Sub label
                                            new PixVert2(new SRect(768, 0, 14, 40), TrophiesAtlas.RightEnd.Rect)    // Right Corner
                                        }
                                });
        }

        /// <summary>
        /// Starts at x 64, just right of the 56-wide icon cell, with a width of 340 scaled by SX;
        /// overflow is handled by TextOverflowX.Aposiopesis.
        /// </summary>
        private static Label CreateMainLabel(IInstance parent, string text)
        {
            return Label.Create(
                    name: "MainLabel",
                    text: text,
                    font: Fonts.CooperBlackBt,
                    fontSize: 22.SX(),
                    parent: parent,
                    position: new SPoint(64, 19),
                    zindex: 5 + Label.AddZIndexDebugValue(0.1f),
                    width: 340.SX(),
                    textAnchor: TextAnchor2.MiddleLeft,
                    alignment: TextAlignment2.Left,
                    overflowX: TextOverflowX.Aposiopesis);
        }

        /// <summary>
        /// Uses a different font and a smaller size than the main label, starting at x 430 with a
        /// width of 335 scaled by SX.
        /// </summary>
        private static Label CreateSubLabel(IInstance parent, string text)
        {
            return Label.Create(
                    name: "SubLabel",
                    text: text,
                    font: Fonts.BradleyHandBold,
                    fontSize: 18.SX(),
                    parent: parent,
                    position: new SPoint(430, 20),
                    zindex: 5 + Label.AddZIndexDebugValue(0.1f),
                    width: 335.SX(),
                    textAnchor: TextAnchor2.MiddleLeft,
                    alignment: TextAlignment2.Left,
                    overflowX: TextOverflowX.Aposiopesis);
        }
        #endregion
        #region[C-tor: Instance]
        public TrophiesWonRowView(IInstance parent, TrophiesWonViewModel.Row model, int index)
        {
            this.model = model;

            // Rows are 40 high and stacked from y 100, so index 0 sits at 100 and index 2 at 180,
            // with no gap between rows.
            instance = new OverlayGroup("TrophyRowView", null,
                    new SPoint(18, 100 + (index * 40)),
                    parent);

            graphic = CreateBackgroundGraphic(instance);

            mainLabel = CreateMainLabel(instance, model.MainText);
            subLabel = CreateSubLabel(instance, model.SubText);

            // Runs last because it needs the graphic's mesh to exist.
            SetTrophyUvs();
        }
        #endregion
        public void Dispose()
        {
            UnityEngine.Object.Destroy(backgroundGraphicMesh);
            // The graphic and both labels are disposed before the overlay group that parents them.
            graphic.DisposeIfNotNull();
            mainLabel.DisposeIfNotNull();
            subLabel.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }

        /// <summary>
        /// Unity's MeshFilter.mesh gives this renderer its own mesh copy, so changing it leaves the
        /// shared static mesh untouched. The uv array is also returned as a copy, hence the
        /// write-back at the end. Indices 0, 1, 8 and 9 receive the corners of model.IconUvs, which
        /// relies on the vertex order PlaneFromVertsAndUvsBuilder2 produces.
        /// </summary>
        private void SetTrophyUvs()
        {
            var uvs = graphic.GameObject.GetComponent<MeshFilter>().mesh.uv;
            var mesh = graphic.GameObject.GetComponent<MeshFilter>().mesh;
            var uv = new UvQuad(textureSize, model.IconUvs);
            uvs[0] = uv.Uv2;
            uvs[1] = uv.Uv4;
            uvs[8] = uv.Uv1;
            uvs[9] = uv.Uv3;
            mesh.uv = uvs;
        }
    }
}
