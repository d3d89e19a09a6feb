using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using UnityEngine;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.Ui.Orthographic.List
{
	/// <summary>
	/// Turns drags on the list area into vertical moves in list units, measured from the list's
	/// top. Each move reports the change since the last one; the end of a drag reports how far it
	/// went in its last fifth of a second; a press without a move reports where it landed.
	/// </summary>
	public class Scroller : IDisposable
	{
		private const float MomentumWindow = 0.2f;

		private readonly Action<float> onScrolling;
		private readonly Action<float> onScrollEnded;
		private readonly Queue<Vector2> samples;
		private readonly OverlayGroup surface;
		private float lastY;

		public Scroller(IInstance parent, Size size, Action onScrollStarted, Action<float> onScrolling, Action<float> onScrollEnded, Action<float> onClicked)
		{
			this.onScrolling = onScrolling;
			this.onScrollEnded = onScrollEnded;
			samples = new Queue<Vector2>();

			surface = new OverlayGroup("Scroller", size, Point.zero, parent);
			var collider = surface.AddComponent<BoxCollider>();
			collider.size = new Vector3(size.Width, size.Height, 1);
			collider.center = new Vector3(size.Width / 2, size.Height / 2, 0);

			surface.MakeDraggable(
				v =>
				{
					samples.Clear();
					lastY = LocalY(v);
					Sample(lastY);
					onScrollStarted();
				},
				v => OnMoved(LocalY(v)),
				v => OnEnded(LocalY(v)),
				v => onClicked(LocalY(v)));
		}

		public void Dispose()
		{
			surface.DisposeIfNotNull();
		}

		private float LocalY(Vector3 inputPosition)
		{
			return surface.TransformPositionToLocal(inputPosition * YScreen.D2TRatio).y;
		}

		private void OnEnded(float y)
		{
			Sample(y);
			onScrollEnded(y - samples.Peek().y);
		}

		private void OnMoved(float y)
		{
			Sample(y);
			var delta = y - lastY;
			lastY = y;
			onScrolling(delta);
		}

		private void Sample(float y)
		{
			samples.Enqueue(new Vector2(Time.time, y));
			while (samples.Peek().x < Time.time - MomentumWindow)
			{
				samples.Dequeue();
			}
		}
	}
}
