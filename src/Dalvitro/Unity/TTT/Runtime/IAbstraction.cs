/*
 * Contracts for shader handles, texture blending and shader setup steps.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IShader : IDisposable
	{
		Shader Shader { get; }
	}

	public interface IBlender
	{
		/// <summary>
		/// By default no warnings are shown and four channels are used.
		/// </summary>
		void Init( Texture2D texture, string destPath, string customExt, bool showWarnings = false, int defaultChannelsCount = 4 );
		Texture2D Generate( int width, int height, string customExt, string targetFolderPath, string destPath );
	}

	public interface IShaderParameters : IDisposable
	{
		int RenderQueue { get; }
		void Apply( IGameObject gameObject );
	}

	public interface IShaderSetup
	{
		/// <summary>
		/// parameters is passed by ref, so Apply can replace the caller's parameters object with a
		/// different one.
		/// </summary>
		void Apply( int level, IShader shader, ref IShaderParameters parameters );
		int RenderQueue { get; }
	}
}
