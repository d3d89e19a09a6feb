/*
 * Produces a graphic whose texture is baked from a source texture and a separate alpha texture. LR
 * draws a temporary graphic on CaptureLayer with an alpha material. It renders that graphic once
 * through an orthographic camera sized to the texture, into a new RenderTexture, and the using
 * blocks then dispose the temporary objects. The returned LZB's material uses the chosen shader
 * over the rendered result. Each LZB keeps the copy of its material made by RB and releases it in
 * RM after the base cleanup.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LZB : YL
	{
		private readonly SM materialCopy;
		protected LZB(SM material, YK size, String name, QG? position, Single depth, QD parent, Single scale, YM axis) : base(material.VB, size, null, name, position, null, null, false, depth, parent, scale, axis, 1f)
		{
			this.materialCopy = material.RB();
		}
		private static readonly WJ CaptureLayer = Dalvitro.Unity.TTT.Runtime.BM.GB;
		public static LZB LR(String name, NN texture, NN alpha, QD parent = null, QG? position = default(QG?), Shader shader = null, float depth = 0f, float scale = 1f, YM axis = YM.Y_Axis)
		{
			// When no shader is given, XQ.BP.AB is used for the final material.
			shader = shader ?? XQ.BP.AB;
			YK size;
			using (var alphaMaterial = new TM(XQ.BP.AP.KB, texture, null))
			{
				alphaMaterial.EC("_Alpha", alpha);
				size = texture.FC;
				using (var graphic = CreateGraphic(alphaMaterial, size))
				{
					using (var capture = new RenderCapture(size, LZB.CaptureLayer))
					{
						var rendered = capture.Render();
						graphic.KM(0f);
						return new LZB(new TM(shader, rendered, null), size, name, position, depth, parent, scale, axis);
					}
				}
			}
		}
		private static YL CreateGraphic(SM material, YK size)
		{
			var unityMaterial = material.VB;
			var layer = LZB.CaptureLayer;
			return Dalvitro.Unity.TTT.Runtime.YL.LR(unityMaterial, size, layer, "Graphic?", null, default(QG?), null, false, 0f, null, 1f, YM.Y_Axis, 1f);
		}
		protected override void RM()
		{
			base.RM();
			Dalvitro.Unity.TTT.Runtime.PM.AB<SM>(materialCopy);
		}
		private sealed class RenderCapture : IDisposable
		{
			private readonly Camera camera;
			private readonly Texture2D clearTexture;
			private readonly WL cameraObject;
			private readonly int height;
			private readonly int width;
			public RenderCapture(YK size, WJ layer)
			{
				// Example: a 256x128 size puts the camera at (128, 64, 50) with orthographicSize
				// 64, so the view spans 256 by 128 units, one unit per pixel.
				width = (int)size.DB;
				height = (int)size.CB;
				clearTexture = SG.DB(Color.clear);
				cameraObject = new WL("RenderCamera", 10, layer, null);
				cameraObject.VL = new Vector3(width / 2f, height / 2f, 50f);
				camera = cameraObject.LL.camera;
				camera.orthographicSize = height / 2f;
			}
			public void Dispose()
			{
				cameraObject.KM(0f);
				camera.enabled = false;
				UJ.AB(cameraObject);
			}
			public NN Render()
			{
				// RenderTexture.active is saved and restored because Graphics.Blit leaves its
				// target active. Blitting the clear texture wipes the new target to transparent
				// before the camera draws.
				var previous = RenderTexture.active;
				var target = new RenderTexture(width, height, 24, RenderTextureFormat.ARGB32);
				target.filterMode = FilterMode.Bilinear;
				Graphics.Blit(clearTexture, target);
				camera.targetTexture = target;
				camera.Render();
				// The camera is detached so that later renders do not write into the returned
				// texture.
				camera.targetTexture = null;
				RenderTexture.active = previous;
				return new ON(target, true, null);
			}
		}
	}
}
