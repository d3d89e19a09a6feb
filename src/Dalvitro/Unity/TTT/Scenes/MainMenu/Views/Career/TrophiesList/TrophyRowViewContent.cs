/*
 * Draws one trophy row as a background mesh with an icon slot, a main label and a sub label,
 * grouped under one overlay group. Static Initialise builds the shared mesh template, size and
 * material, and must run before any row is built. SetData rewrites text, text alpha and icon UVs,
 * so one object can show any row.
 */
using Dalvitro.Unity.Ui.Orthographic.List;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career.TrophiesList
{
    public class TrophyRowViewContent : IScrollingRowViewContent
    {
        /// <summary>
        /// Shared by all rows and assigned in Initialise; the constructor and SetData read them, so
        /// Initialise must run first.
        /// </summary>
        private static Material backgroundGraphicMaterial;
        private static Mesh backgroundGraphicMesh;
        private static SSize size;
        private static Size textureSize;

        private readonly Graphic graphic;
        private readonly OverlayGroup instance;
        private readonly Label mainLabel;
        private readonly Label subLabel;

        private static Graphic CreateBackgroundGraphic(IInstance parent, Layer layer)
        {
            // Each row gets its own copy of the mesh, which the graphic destroys when disposed.
            return Graphic.Create(backgroundGraphicMaterial, Object.Instantiate(backgroundGraphicMesh), size,
                                     layer, "Background", new SPoint(0, 0), 4, parent);
        }

        /// <summary>
        /// Lays four quads along the 40-high row: a 56-wide icon at x 0, stretch pieces at 56 and
        /// 452 (396 and 316 wide) and a 14-wide end at 768, ending at x 782, inside the 796 width.
        /// SetData later writes each row's icon into UV entries 0, 1, 8 and 9.
        /// </summary>
        private static Mesh CreateBackgroundMesh()
        {
            var uvRects = new[]
                          {
                              TrophiesAtlas.BronzeOff.Rect,
                              TrophiesAtlas.Stretch.Rect,
                              TrophiesAtlas.Stretch.Rect,
                              TrophiesAtlas.RightEnd.Rect
                          };

            var vertsRects = new[]
                             {
                                 new SRect(0, 0, 56, 40),
                                 new SRect(56, 0, 396, 40),
                                 new SRect(452, 0, 316, 40),
                                 new SRect(768, 0, 14, 40)
                             };

            var marginsCorners = new[]
                                  {
                                      new PixVert2(vertsRects[0], uvRects[0], rotateCcwise: true),
                                      new PixVert2(vertsRects[1], uvRects[1], rotateCcwise: true),
                                      new PixVert2(vertsRects[2], uvRects[2], rotateCcwise: true),
                                      new PixVert2(vertsRects[3], uvRects[3], rotateCcwise: true)
                                  };

            return PlaneFromVertsAndUvsBuilder2.Build(size, textureSize, GuiPivotPoints.TopLeft, new[] { marginsCorners });
        }

        private static Label CreateMainLabel(IInstance parent, Layer layer)
        {
            // Starts at x 64, just past the 56-wide icon, and is 340 wide, so it ends at 404,
            // before the sub label at 430.
            return Label.Create("MainLabel", string.Empty, null, Assets.Fonts.CooperBlackBt, (float)(SX)22f, parent,
                                new SPoint(64, 19), null, null, null, null, null, (float)(SX)340f, null,
                                TextAnchor2.MiddleLeft, TextAlignment2.Left, TextOverflowX.ScaledThenHidden,
                                null, null, null, null, null, null, null, null, null, layer, false);
        }

        private static Label CreateSubLabel(IInstance parent, Layer layer)
        {
            // Spans x 430 to 765, inside the 782-wide background.
            return Label.Create("SubLabel", string.Empty, null, Assets.Fonts.BradleyHandBold, (float)(SX)18f, parent,
                                new SPoint(430, Lang.Switch(20, null, null, 21, null)), null, null, null, null, null, (float)(SX)335f, null,
                                TextAnchor2.MiddleLeft, TextAlignment2.Left, TextOverflowX.ScaledThenHidden,
                                null, null, null, null, null, null, null, null, null, layer, false);
        }

        public static void Initialise(IListRenderer renderer, Material material)
        {
            // Set before CreateBackgroundMesh, which reads both size and textureSize.
            size = new SSize(796, 40);
            textureSize = material.TextureSize();
            backgroundGraphicMesh = CreateBackgroundMesh();

            // A material that already uses the renderer's background shader is shared; otherwise a
            // copy gets that shader and the caller's material is left unchanged.
            if (material.shader.name == renderer.BackgroundShader.name)
            {
                backgroundGraphicMaterial = material;

                return;
            }

            backgroundGraphicMaterial = new Material(material);
            backgroundGraphicMaterial.shader = renderer.BackgroundShader;
        }

        public TrophyRowViewContent(Layer layer)
        {
            // The group comes first because the graphic and labels are parented to it.
            instance = new OverlayGroup("TrophyRowView");
            graphic = CreateBackgroundGraphic(instance, layer);
            mainLabel = CreateMainLabel(instance, layer);
            subLabel = CreateSubLabel(instance, layer);
        }

        public int DataIndex { get; private set; }

        public void Dispose()
        {
            // Children are released before their group.
            graphic.DisposeIfNotNull();
            mainLabel.DisposeIfNotNull();
            subLabel.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }

        public void SetData(int index, TrophiesViewModel.Row model)
        {
            DataIndex = index;

            mainLabel.Text = model.MainText;
            subLabel.Text = model.SubText;

            // Mesh.uv returns a copy, so these edits take effect only when it is assigned back
            // below.
            var vertices = graphic.GameObject.GetComponent<MeshFilter>().mesh.uv;
            var mesh = graphic.GameObject.GetComponent<MeshFilter>().mesh;
            var quad = new UvQuad(textureSize, model.IconUvs);

            // Swapping which corner goes to which index would flip or rotate the icon.
            vertices[0] = quad.Uv2;
            vertices[1] = quad.Uv4;
            vertices[8] = quad.Uv1;
            vertices[9] = quad.Uv3;

            mesh.uv = vertices;
            // Alpha applies to the labels themselves only.
            mainLabel.SetAlpha(model.TextAlpha, visitChildren: false);
            subLabel.SetAlpha(model.TextAlpha, visitChildren: false);
        }

        public void SetParent(IInstance parent)
        {
            // Resetting the position places the row at its new parent's origin.
            instance.Parent = parent;
            instance.LocalPosition = Vector3.zero;
        }
    }
}
