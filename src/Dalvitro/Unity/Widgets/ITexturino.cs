/*
 * A reference-counted wrapper that exposes a Unity texture and its size.
 */
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
	public interface ITexturino : ICountReferences<ITexturino>
	{
		Size Size { get; }
		bool StillLoaded { get; }
		Texture Texture { get; }
	}
}
