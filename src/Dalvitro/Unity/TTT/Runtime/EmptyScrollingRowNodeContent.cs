using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Holds only a row index; Dispose and SetParent do nothing.
	/// </summary>
	public sealed class EmptyScrollingRowNodeContent : IScrollingRowNodeContent, IDisposable
	{
		private int rowIndex;

		public EmptyScrollingRowNodeContent()
		{
			
		}

		#region Properties
		#pragma warning disable 414

		public int DataIndex
		{
			get { return rowIndex; }
			set { rowIndex = value; }
		}
		#pragma warning restore 414
		#endregion
		
		public void Dispose()
		{
			
		}
		
		/// <inheritdoc />
		public void SetParent(ISceneNode excluding)
		{
			
		}
	}
}
