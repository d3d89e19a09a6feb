/*
 * Empty-list watermark whose Dispose and Display both do nothing.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class NullEmptyListWatermark : IEmptyListWatermark, IDisposable
	{
		public void Dispose()
		{

		}

		/// <inheritdoc />
		public void Display(ISceneNode excluding)
		{

		}
	}
}
