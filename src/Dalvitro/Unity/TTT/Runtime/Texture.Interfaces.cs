/*
 * Reference-counted texture and font contracts. ITexture redeclares IsValid with new, which hides
 * the inherited member.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITexture : IReferenceCounted<ITexture>
	{
		Dimensions Size { get; }

		new bool IsValid { get; }

		UnityEngine.Texture Engine { get; }
	}

	public interface IFont : IReferenceCounted<IFont>
	{
		global::CCFont Font { get; }

		Vector3 Scale { get; }

		UnityEngine.Material Material { get; }

		int GetWidth( string text );
	}
}
