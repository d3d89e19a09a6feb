// Stand-in for Catlike Coding's Text Box text component: lays its text out in line units with the font's metrics into quads of its mesh; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace CatlikeCoding.TextBox
{
}

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class CCText : MonoBehaviour
{
	public enum BoundingMode { Words, Margins, CheckWidth, AllowOverflow, FixedCharacterSpacing, FixedColumnCount }

	public enum HorizontalAnchorMode { Left, Middle, Right }

	public enum VerticalAnchorMode { Top, Middle, Bottom }

	public enum AlignmentMode { Left, Middle, Right }

	private string text;
	private CCFont font;
	private float lineHeight = 1f;
	private float width = 10f;
	private BoundingMode bounding;
	private HorizontalAnchorMode horizontalAnchor;
	private VerticalAnchorMode verticalAnchor;
	private AlignmentMode alignment;
	private StringBuilder stringBuilder;
	private Vector3[] laidOut;

	public Color Color { get; set; } = Color.white;
	public int ChunkSize { get; set; }
	public Mesh mesh { get; set; }

	public string Text { get { return text; } set { text = value; laidOut = null; } }
	public CCFont Font { get { return font; } set { font = value; laidOut = null; } }
	public float LineHeight { get { return lineHeight; } set { lineHeight = value; laidOut = null; } }
	public float Width { get { return width; } set { width = value; laidOut = null; } }
	public BoundingMode Bounding { get { return bounding; } set { bounding = value; laidOut = null; } }
	public HorizontalAnchorMode HorizontalAnchor { get { return horizontalAnchor; } set { horizontalAnchor = value; laidOut = null; } }
	public VerticalAnchorMode VerticalAnchor { get { return verticalAnchor; } set { verticalAnchor = value; laidOut = null; } }
	public AlignmentMode Alignment { get { return alignment; } set { alignment = value; laidOut = null; } }
	public StringBuilder StringBuilder { get { return stringBuilder; } set { stringBuilder = value; laidOut = null; } }

	public Vector3[] vertices
	{
		get
		{
			if (laidOut == null) LayOut();
			return laidOut;
		}
	}

	private void LayOut()
	{
		List<string> lines = font == null ? new List<string>() : Lines(stringBuilder != null ? stringBuilder.ToString() : text ?? "").ToList();
		List<Vector3> quads = new List<Vector3>();
		float[] widths = lines.Select(LineWidth).ToArray();
		float blockWidth = widths.DefaultIfEmpty(0f).Max(), blockHeight = lines.Count * lineHeight;
		float left = horizontalAnchor == HorizontalAnchorMode.Left ? 0f : horizontalAnchor == HorizontalAnchorMode.Middle ? -blockWidth / 2f : -blockWidth;
		float top = verticalAnchor == VerticalAnchorMode.Top ? 0f : verticalAnchor == VerticalAnchorMode.Middle ? blockHeight / 2f : blockHeight;
		for (int i = 0; i < lines.Count; i++)
		{
			float x = left + (blockWidth - widths[i]) * (alignment == AlignmentMode.Left ? 0f : alignment == AlignmentMode.Middle ? 0.5f : 1f);
			float y = top - i * lineHeight;
			string line = lines[i];
			for (int j = 0; j < line.Length; j++)
			{
				CCFont.Char glyph = font[line[j]];
				if (line[j] != ' ')
				{
					float x0 = x + glyph.xOffset, y0 = y - glyph.yOffset;
					quads.Add(new Vector3(x0, y0, 0f));
					quads.Add(new Vector3(x0 + glyph.width, y0, 0f));
					quads.Add(new Vector3(x0 + glyph.width, y0 - glyph.height, 0f));
					quads.Add(new Vector3(x0, y0 - glyph.height, 0f));
				}
				x += Advance(line, j);
			}
		}
		laidOut = quads.ToArray();
		if (mesh == null) mesh = new Mesh();
		mesh.vertices = laidOut;
		mesh.triangles = Enumerable.Range(0, laidOut.Length / 4).SelectMany(q => new[] { 4 * q, 4 * q + 1, 4 * q + 2, 4 * q, 4 * q + 2, 4 * q + 3 }).ToArray();
		mesh.RecalculateBounds();
		GetComponent<MeshFilter>().sharedMesh = mesh;
	}

	private IEnumerable<string> Lines(string all)
	{
		foreach (string paragraph in all.Split('\n'))
		{
			string line = paragraph;
			while (bounding != BoundingMode.AllowOverflow && line.Length > 1)
			{
				int fit = 1;
				if (bounding == BoundingMode.FixedColumnCount) fit = Math.Max(1, (int)width);
				else
					for (float x = Advance(line, 0); fit < line.Length && x + Advance(line, fit) <= width; fit++) x += Advance(line, fit);
				if (fit >= line.Length) break;
				int space = bounding == BoundingMode.FixedColumnCount ? -1 : line.LastIndexOf(' ', fit);
				int cut = space > 0 ? space : fit;
				yield return line.Substring(0, cut);
				line = line.Substring(cut).TrimStart(' ');
			}
			yield return line;
		}
	}

	private float LineWidth(string line)
	{
		float x = 0f;
		for (int j = 0; j < line.Length; j++) x += Advance(line, j);
		return x;
	}

	private float Advance(string line, int j)
	{
		CCFont.Char glyph = font[line[j]];
		return bounding == BoundingMode.FixedCharacterSpacing || j + 1 == line.Length ? glyph.advance : glyph.AdvanceWithKerning(line[j + 1]);
	}
}
