/*
 * Text scene node. The constructor retains the font handle, builds a CCText component on a new
 * GameObject and maps the Unity anchor and alignment onto it. When NodeLayer.CB holds for OrthoGui
 * or OrthoGuiText, it also turns the node by (0, 180, 180) and scales it by the font's Scale. UM
 * caches the scaled text bounds and is recomputed at the end of construction and whenever PR
 * changes the text. Assigning OR swaps font handles and rebuilds the component with the stored
 * settings, and OnDispose releases the font and destroys the mesh and component.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <inheritdoc />
    public sealed class VD : SceneNode
    {
        /// <summary>
        /// These settings are kept so CreateText can rebuild the component with them when OR
        /// replaces the font.
        /// </summary>
        private readonly TextAlignment alignment;
        private readonly TextAnchor anchor;
        private readonly CCText.BoundingMode bounding;
        private readonly Color? color;
        private readonly float lineHeightMultiplier;
        private readonly float lineWidth;
        /// <summary>
        /// Replaced by each CreateText call, so references to an older component go stale.
        /// </summary>
        private CCText textMesh;
        private readonly string text;
        private IFontHandle font;

        #region Constructor
        private VD(
			string id,
			Point2D position,
			string str,
			IFontHandle font,
			ISceneNode above = null,
			float zCoord = 0.0f,
			NodeLayer worldSpace = null,
			float lineHeightMultiplier = 1.0f,
			TextAnchor anchor = TextAnchor.UpperLeft,
			TextAlignment alignment = TextAlignment.Left,
			Color? color = null,
			float lineWidth = 10.0f,
			float? depth = null,
			CCText.BoundingMode bounding = default(CCText.BoundingMode))
        {
            this.text = str;
            this.font = font;
            this.lineHeightMultiplier = lineHeightMultiplier;
            this.anchor = anchor;
            this.alignment = alignment;
            this.color = color;
            this.lineWidth = lineWidth;
            this.bounding = bounding;

            // Balanced by the Release in OnDispose, or by the one in the OR setter once this
            // handle is replaced.
            font.Retain();

            GameObject = new GameObject();

            // Runs before Layer is assigned below, which is why the GUI-layer rotation and scaling
            // are applied again after Layer is set.
            CreateText(str, font, lineHeightMultiplier, anchor, alignment, color, lineWidth, bounding);

            if (depth.HasValue)
            {
                SceneNodeTweens.SetAlpha(this, depth.Value, false);
            }

            Name = id;
            Layer = worldSpace ?? NodeLayers.OrthoGui;
            Parent = above;

            if (NodeLayer.CB(Layer, NodeLayers.OrthoGui) || NodeLayer.CB(Layer, NodeLayers.OrthoGuiText))
            {
                Rotation = VectorHelpers.ToQuaternion(new Vector3(0f, 180f, 180f));
                LocalScale = font.Scale;
            }

            // y is raised by 0.1 above the given position.
            LocalPosition = new Vector3(position.X, position.Y + 0.1f, zCoord);

            // Bounds are computed last because they depend on LocalScale, which is set above only for some
            // world spaces.
            UM = TextBoundings();
        }

        /// <summary>
        /// position defaults to the origin and color to white, so the constructor always gets a
        /// color from here. The parameter order differs from the constructor's, and depth and
        /// bounding are passed by name.
        /// </summary>
        public static VD LR(
			string id,
			string str,
			IFontHandle font,
			Color? color = null,
			ISceneNode above = null,
			Point2D? position = null,
			float zCoord = 0.0f,
			NodeLayer worldSpace = null,
			TextAnchor anchor = TextAnchor.UpperLeft,
			TextAlignment alignment = TextAlignment.Left,
			float lineWidth = 10.0f,
			float lineHeightMultiplier = 1.0f,
			float? depth = null,
			CCText.BoundingMode bounding = default(CCText.BoundingMode))
        {
            return new VD(
				id,
				position ?? new Point2D(0.0f, 0.0f),
				str,
				font,
				above,
				zCoord,
				worldSpace,
				lineHeightMultiplier,
				anchor,
				alignment,
				color ?? Color.white,
				lineWidth,
				depth: depth,
				bounding: bounding);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reads and writes the live component only; the stored color is unchanged, so a later OR
        /// rebuild brings back the color given at construction.
        /// </summary>
        public Color NR
        {
            get { return textMesh.Color; }
            set { textMesh.Color = value; }
        }

        public IFontHandle OR
        {
            get { return font; }
            set
            {
                // The old handle is released before the new one is retained. PR in the call below
                // is read from the old component before CreateText destroys it.
                References.ReleaseIfNotNull<IFontHandle>(this.font);
                this.font = value.Retain();
                CreateText(PR, this.font, this.lineHeightMultiplier, this.anchor, this.alignment, color, lineWidth, bounding);
            }
        }

        /// <inheritdoc />
        public Dimensions UM { get; private set; }

        public string PR
        {
            get { return textMesh.Text; }
            set
            {
                // Setting the same non-null text again returns early and leaves UM as it was,
                // while a null current text always takes the new value.
                if (textMesh.Text != null && textMesh.Text == value)
                {
                    return;
                }

                textMesh.Text = value;
                UM = TextBoundings();
            }
        }

        /// <inheritdoc />
        public float VM
        {
            get { return Z; }
            set { Z = value; }
        }
        #endregion

        /// <inheritdoc />
        protected override void OnDispose()
        {
            font.Release();

            // The mesh is detached from the component, then both are destroyed.
            Mesh mesh = textMesh.mesh;
            textMesh.mesh = null;
            Object.Destroy(mesh);
            Object.Destroy(textMesh);
            base.Dispose();
        }

        /// <summary>
        /// Returns the axis-aligned extent of the text mesh scaled by LocalScale; an empty or missing mesh
        /// gives zero size.
        /// </summary>
        private Dimensions TextBoundings()
        {
            if (textMesh == null || textMesh.vertices == null || textMesh.vertices.Length == 0)
            {
                return new Dimensions(0f, 0f);
            }

            // The sentinels start inverted so the first vertex sets all four extents.
            float num = float.MaxValue;
            float num2 = float.MinValue;
            float num3 = float.MaxValue;
            float num4 = float.MinValue;
            Vector3[] vertices = textMesh.vertices;
            foreach (Vector3 vector in vertices)
            {
                if (vector.x < num)
                {
                    num = vector.x;
                }

                if (vector.x > num2)
                {
                    num2 = vector.x;
                }

                if (vector.y < num3)
                {
                    num3 = vector.y;
                }

                if (vector.y > num4)
                {
                    num4 = vector.y;
                }
            }

            // For vertices spanning x from -1 to 3 with LocalScale.x of 2, the width is (3 - -1) * 2 = 8.
            return new Dimensions((num2 - num) * LocalScale.x, (num4 - num3) * LocalScale.y);
        }

        private void CreateText(
			string str,
			IFontHandle font,
			float lineHeightMultiplier,
			TextAnchor anchor,
			TextAlignment alignment,
			Color? color,
			float lineWidth,
			CCText.BoundingMode bounding)
        {
            // The old component and its mesh are destroyed before a new one is added.
            // Object.Destroy takes effect at the end of the frame, so both components exist
            // briefly.
            if (textMesh != null)
            {
                Mesh mesh = textMesh.mesh;
                textMesh.mesh = null;
                Object.Destroy(mesh);
                Object.Destroy(textMesh);
            }

            // Color is applied only when given; construction through LR always gives one.
            textMesh = GameObject.AddComponent<CCText>();
            if (color.HasValue)
            {
                textMesh.Color = color.Value;
            }

            textMesh.Bounding = bounding;
            textMesh.StringBuilder = null;
            
            textMesh.Text = str;
            textMesh.renderer.material = font.Material;
            textMesh.Font = font.Font;
            textMesh.LineHeight = lineHeightMultiplier;
            textMesh.Width = lineWidth;
            textMesh.ChunkSize = 1;

            this.AlignSetter(alignment);
            this.AnchorSetter(anchor);
            
            textMesh.renderer.material = font.Material;

            // On a rebuild from OR this resets LocalScale to the new font's Scale for the two GUI
            // layers.
            if (NodeLayer.CB(Layer, NodeLayers.OrthoGui) || NodeLayer.CB(Layer, NodeLayers.OrthoGuiText))
            {
                LocalScale = font.Scale;
            }
        }

        /// <summary>
        /// Each TextAnchor names a row and a column. The first switch takes the column and the
        /// second the row, so LowerCenter gives Middle horizontally and Bottom vertically.
        /// </summary>
        private void AnchorSetter(TextAnchor anchor)
        {
            switch (anchor)
            {
                case TextAnchor.UpperLeft:
                case TextAnchor.MiddleLeft:
                case TextAnchor.LowerLeft:
                    textMesh.HorizontalAnchor = CCText.HorizontalAnchorMode.Left;
                    break;
                case TextAnchor.LowerCenter:
                case TextAnchor.MiddleCenter:
                case TextAnchor.UpperCenter:
                    textMesh.HorizontalAnchor = CCText.HorizontalAnchorMode.Middle;
                    break;
                case TextAnchor.UpperRight:
                case TextAnchor.MiddleRight:
                case TextAnchor.LowerRight:
                    textMesh.HorizontalAnchor = CCText.HorizontalAnchorMode.Right;
                    break;
            }

            switch (anchor)
            {
                case TextAnchor.UpperLeft:
                case TextAnchor.UpperCenter:
                case TextAnchor.UpperRight:
                    textMesh.VerticalAnchor = CCText.VerticalAnchorMode.Top;
                    break;
                case TextAnchor.MiddleLeft:
                case TextAnchor.MiddleCenter:
                case TextAnchor.MiddleRight:
                    textMesh.VerticalAnchor = CCText.VerticalAnchorMode.Middle;
                    break;
                case TextAnchor.LowerLeft:
                case TextAnchor.LowerCenter:
                case TextAnchor.LowerRight:
                    textMesh.VerticalAnchor = CCText.VerticalAnchorMode.Bottom;
                    break;
            }
        }

        /// <summary>
        /// Center maps to Middle, and a value outside the three cases leaves the component's
        /// alignment as it was.
        /// </summary>
        private void AlignSetter(TextAlignment alignment)
        {
            switch (alignment)
            {
                case TextAlignment.Left:
                    textMesh.Alignment = CCText.AlignmentMode.Left;
                    break;
                case TextAlignment.Center:
                    textMesh.Alignment = CCText.AlignmentMode.Middle;
                    break;
                case TextAlignment.Right:
                    textMesh.Alignment = CCText.AlignmentMode.Right;
                    break;
            }
        }
    }
}
