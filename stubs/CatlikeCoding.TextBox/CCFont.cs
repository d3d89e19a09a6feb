// Stand-in for Catlike Coding's Text Box font asset: glyph metrics in line units; a character the font lacks gets a plain box, as fonts draw missing glyphs.
using System;
using UnityEngine;

public class CCFont : ScriptableObject
{
	private static readonly Char missing = new Char { width = 0.5f, height = 1f, advance = 0.5f };

	public int pixelLineHeight = 1;
	public float leftMargin;
	public float topMargin;
	public Char[] characters = new Char[0];

	public Char this[char c]
	{
		get { return Array.Find(characters, x => x.id == c) ?? missing; }
	}

	public sealed class Char
	{
		public char id;
		public float width;
		public float height;
		public float xOffset;
		public float yOffset;
		public float advance;
		public char[] kerningIds = new char[0];
		public float[] kernings = new float[0];

		public float AdvanceWithKerning(char next)
		{
			int i = Array.IndexOf(kerningIds, next);
			return advance + (i < 0 ? 0f : kernings[i]);
		}
	}
}
