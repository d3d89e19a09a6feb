using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Creates a texture from one or more GUITexts by using a camera and render texture.
	/// Implements <see cref="T:System.IDisposable" />.
	/// </summary>
	public sealed class XSC: IDisposable
	{
		readonly KH camera;
		readonly Font defaultFont;
		readonly QD root;
		readonly List<QD> labels;
		Rect bounds;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public XSC(YK? size = null, Font font = null, WJ context = null)
		{
			this.defaultFont = font;
			// A null context falls back to BM.GB, so root and camera always share one context.
			context = context ?? BM.GB;
			this.root = new WM("TextTextureBuilder", null, context);
			this.camera = new KH("TextTextureBuilderCamera", 10, this.root, context);
			this.labels = new List<QD>();
			this.bounds = default(Rect);

			// With a size given, the bounds start at (0,0) to that size and only grow from there;
			// without one they grow from an empty rect at the origin.
			if (size != null)
			{
				this.bounds.xMax = size.Value.DB;
				this.bounds.yMax = size.Value.CB;
			}
		}

		/// <summary>
		/// Creates a label that will be drawn to the result texture.
		/// </summary>
		/// <returns>The builder instance so that method calls may be chained.</returns>
		public XSC FB(QG position, string text, Font font = null, Color? color = null, YSC shadow = null, TextAnchor anchor = TextAnchor.UpperLeft, float? width = null, float? height = null)
		{
			font = font ?? this.defaultFont;
			color = color ?? XJ.FB(0f, 0f, 0f, 255f);

			var label = LH.LR("Label", text, font, position, this.root, this.camera.JB, 1f, anchor, TextAlignment.Left, color);

			Rect textRect = label.WR;

			var rect = new Rect(position.BB, position.CB, width ?? textRect.width, height ?? textRect.height);

			if (shadow != null) {
				label.UR = shadow.CB;
				label.VR = shadow.DB;

				// A drop shadow adds its DB offset to the measured size only where no explicit
				// width or height was passed.
				if (width == null) { rect.xMax += shadow.DB; }

				if (height == null) { rect.yMax += shadow.DB; }
			}

			// Bounds are the union of every label rect, so the final texture covers all labels
			// added since the last build.
			this.Expand(rect);

			this.labels.Add(label);

			return this;
		}

		/// <summary>
		/// Draws the GUITexts that were created, resulting in a Texture2D.
		/// </summary>
		/// <returns>The resulting Texture2D.</returns>
		public Texture GB()
		{
			foreach (QD label in this.labels)
			{
				// Each label's position is moved into the GUIText pixel offset and the label is
				// reset to the origin, so placement comes only from the offset.
				Vector3 offset = label.VL;
				label.VL = Vector3.zero;

				label.LL.GetComponent<MH>().enabled = false;

				// The y value is flipped against WNF.NB and shifted by the bounds height so labels
				// line up inside the rendered area.
				label.LL.guiText.pixelOffset = new Vector2(offset.x, GK.AB(offset.y - WNF.NB) - (WNF.NB - this.bounds.height));
			}

			var texture = this.camera.KB(YK.EB(this.bounds));

			// Labels are destroyed after each build, but the bounds are not reset, so a later
			// build keeps the earlier extent.
			this.ClearLabels();

			return texture;
		}

		/// <summary>
		/// Called to clean up this instance.
		/// </summary>
		public void Dispose()
		{
			// The camera is released before the labels and root, which the labels are parented
			// under.
			UJ.AB(this.camera);
			this.ClearLabels();

			UJ.AB(this.root);
		}

		/// <summary>
		/// Destroys the created labels and empties the label list.
		/// </summary>
		void ClearLabels()
		{
			foreach (QD label in this.labels) {
				label.JM(0f);
			}

			this.labels.Clear();
		}

		void Expand(Rect rect)
		{
			if (rect.xMin < this.bounds.xMin) { this.bounds.xMin = rect.xMin; }

			if (rect.yMin < this.bounds.yMin) { this.bounds.yMin = rect.yMin; }

			if (rect.xMax > this.bounds.xMax) { this.bounds.xMax = rect.xMax; }

			if (rect.yMax > this.bounds.yMax) { this.bounds.yMax = rect.yMax; }
		}
	}
}
