using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	/// <summary>
	/// A disposable list renderer that exposes the shader used for row backgrounds.
	/// </summary>
	public interface IListRenderer : System.IDisposable
	{
		Shader BackgroundShader { get; }
	}
}
