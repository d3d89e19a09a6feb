/*
 * Pairs a font descriptor with its texture and answers whether a string can be drawn by asking the
 * descriptor's CanRender.
 */
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI
{
	public class Font : IFont
	{
		public Font(FontDescriptor descriptor, Texture2D texture)
		{
			Descriptor = descriptor;
			Texture = texture;
		}

		public FontDescriptor Descriptor { get; private set; }

		public Texture2D Texture { get; private set; }

		public bool CanRender(string value)
		{
			return Descriptor.CanRender(value);
		}
	}
}
