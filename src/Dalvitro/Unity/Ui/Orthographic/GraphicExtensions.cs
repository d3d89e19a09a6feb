/*
 * Reveals and hides an IGraphic by reshaping its four-vertex quad. One edge is placed at a 0–1
 * position, and the uvs at the opposite edge are interpolated by the same fraction, so the visible
 * texture shrinks with the quad. The animated methods drive this through ValueTo: they rebuild the
 * vertex and uv arrays on each step and sync the bounds and any BoxCollider at the end. The
 * Normalised methods apply a single position at once. New arrays are built from GetOriginalVerts
 * and GetOriginalUvs, and the optional from and to pixel values are divided by the width or
 * height.
 */
using System;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
	public static class GraphicExtensions
	{
		/// <summary>
		/// Tweens the side formed by vertices 0 and 2 from from/width (default 1) to to/width
		/// (default 0). Each step sets that side's x to |1 - v| and the x uv of vertices 1 and 3 to
		/// uv0 + (uv1 - uv0) * v. For width 200 and from 50, the first step has v 0.25, the side at
		/// 0.75, and a quarter of the uv width shown.
		/// </summary>
		public static IGraphic ConcealRight
		(
			this IGraphic instance,
			float? delay = null,
			float? from = null, float? to = null,
			iTween.EaseType easeType = iTween.EaseType.linear,
			float? time = null,
			Action onComplete = null
		)
		{
			// A graphic that no longer exists is returned untouched, so no tween starts and
			// onComplete is never called.
			if ( !instance.StillExists ) {return instance;}
			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			// Every step reads these arrays, so each step is computed from them rather than from
			// the previous step's mesh.
			var verts = instance.GetOriginalVerts();
			var uvs = instance.GetOriginalUvs();
			float unitFrom = from.HasValue ? 1 / instance.Size.Width * from.Value : 1;
			float unitTo = to.HasValue ? 1 / instance.Size.Width * to.Value : 0;
			// Only the vertices are set before the tween, which gives the mesh a shape during any
			// delay; the uvs change from the first step on.
			m.vertices = new[]
			{
				new Vector3(unitTo, verts[0].y),
				new Vector3(verts[1].x, verts[1].y),
				new Vector3(unitTo, verts[2].y),
				new Vector3(verts[3].x, verts[3].y),
			};
			instance.ValueTo
			(
				unitFrom,
				unitTo,
				(i, v) =>
				{
					// Abs keeps x non-negative when v exceeds 1: v 1.2 gives 0.2.
					var vv = 1f - v;
					var k = vv.Abs();
					m.vertices = new[]
					{
						new Vector3(k, verts[0].y),
						new Vector3(verts[1].x, verts[1].y),
						new Vector3(k, verts[2].y),
						new Vector3(verts[3].x, verts[3].y),
					};
					m.uv = new[]
					{
						new Vector2(uvs[0].x, uvs[0].y),
						new Vector2(((uvs[1].x - uvs[0].x) * v) + uvs[0].x, uvs[1].y),
						new Vector2(uvs[2].x, uvs[2].y),
						new Vector2(((uvs[3].x - uvs[2].x) * v) + uvs[2].x, uvs[3].y),
					};
				},
				() =>
				{
					// Bounds and collider are synced only here, so during the steps they keep
					// their old values.
					instance.RecalculateBounds();
					if ( onComplete != null )
					{
						onComplete();
					}
				},
				delay,
				time,
				easeType: easeType
			);
			return instance;
		}

		/// <summary>
		/// Tweens the y of vertices 0 and 1 to v and moves the y uv of vertices 2 and 3 toward
		/// those of 0 and 1 by v. The start is to/height, or the current mesh's vertex 0 y when to
		/// is absent; the end is from/height, or 1. Here time defaults to 0, and no shape is set
		/// before the first step.
		/// </summary>
		public static IOverlay ConcealDown
		(
			this IGraphic instance,
			float? delay = null,
			float? from = null, float? to = null,
			iTween.EaseType easeType = iTween.EaseType.linear,
			float? time = 0f,
			Action onComplete = null
		)
		{
			if ( !instance.StillExists ) {return instance;}
			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			var verts = instance.GetOriginalVerts();
			var uvs = instance.GetOriginalUvs();
			float unitFrom = to.HasValue ? 1 / instance.Size.Height * to.Value : m.vertices[0].y;
			float unitTo = from.HasValue ? 1 / instance.Size.Height * from.Value : 1;
			instance.ValueTo
			(
				unitFrom, unitTo,
				(i, v) =>
				{
					m.vertices = new[]
					{
						new Vector3(verts[0].x, v),
						new Vector3(verts[1].x, v),
						new Vector3(verts[2].x, verts[2].y),
						new Vector3(verts[3].x, verts[3].y),
					};
					m.uv = new[]
					{
						new Vector2(uvs[0].x, uvs[0].y),
						new Vector2(uvs[1].x, uvs[1].y),
						new Vector2(uvs[2].x, ((uvs[0].y - uvs[2].y) * v) + uvs[2].y),
						new Vector2(uvs[3].x, ((uvs[1].y - uvs[3].y) * v) + uvs[3].y),
					};
				},
				() =>
				{
					instance.RecalculateBounds();
					if ( onComplete != null )
					{
						onComplete();
					}
				},
				delay,
				time,
				easeType: easeType
			);
			return instance;
		}

		/// <summary>
		/// Tweens the y of vertices 2 and 3 from from/height (default 1) to to/height (default 0).
		/// Each step sets the y uv of vertices 0 and 1 to uv2 + (uv0 - uv2) * v, which is halfway
		/// at v 0.5.
		/// </summary>
		public static IOverlay ConcealUp
		(
			this IGraphic instance,
			float? delay = null,
			float? from = null, float? to = null,
			iTween.EaseType easeType = iTween.EaseType.linear,
			float? time = null,
			Action onComplete = null
		)
		{
			if ( !instance.StillExists ) {return instance;}
			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			var verts = instance.GetOriginalVerts();
			var uvs = instance.GetOriginalUvs();
			float unitFrom = from.HasValue ? 1 / instance.Size.Height * from.Value : 1;
			float unitTo = to.HasValue ? 1 / instance.Size.Height * to.Value : 0;
			instance.ValueTo
			(
				unitFrom,
				unitTo,
				(i, v) =>
				{
					m.vertices = new[]
					{
						new Vector3(verts[0].x, verts[0].y),
						new Vector3(verts[1].x, verts[1].y),
						new Vector3(verts[2].x, v),
						new Vector3(verts[3].x, v),
					};
					m.uv = new[]
					{
						new Vector2(uvs[0].x, ((uvs[0].y - uvs[2].y) * v) + uvs[2].y),
						new Vector2(uvs[1].x, ((uvs[1].y - uvs[3].y) * v) + uvs[3].y),
						new Vector2(uvs[2].x, uvs[2].y),
						new Vector2(uvs[3].x, uvs[3].y),
					};
				},
				() =>
				{
					instance.RecalculateBounds();
					if ( onComplete != null )
					{
						onComplete();
					}
				},
				delay,
				time,
				easeType: easeType
			);
			return instance;
		}

		/// <summary>
		/// Uses the same step as ConcealUp, with defaults 0 to 1. Vertices 2 and 3 are first placed
		/// at unitFrom, so that edge already sits there during any delay.
		/// </summary>
		public static IGraphic ExposeDown
		(
			this IGraphic instance,
			float? delay = null,
			float? from = null, float? to = null,
			iTween.EaseType easeType = iTween.EaseType.linear,
			float? time = null,
			Action onComplete = null
		)
		{
			if ( !instance.StillExists ) {return instance;}
			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			var verts = instance.GetOriginalVerts();
			var uvs = instance.GetOriginalUvs();
			float unitFrom = from.HasValue ? 1 / instance.Size.Height * from.Value : 0;
			float unitTo = to.HasValue ? 1 / instance.Size.Height * to.Value : 1;
			m.vertices = new[]
			{
				new Vector3(verts[0].x, verts[0].y),
				new Vector3(verts[1].x, verts[1].y),
				new Vector3(verts[2].x, unitFrom),
				new Vector3(verts[3].x, unitFrom),
			};
			instance.ValueTo
			(
				unitFrom,
				unitTo,
				(i, v) =>
				{
					m.vertices = new[]
					{
						new Vector3(verts[0].x, verts[0].y),
						new Vector3(verts[1].x, verts[1].y),
						new Vector3(verts[2].x, v),
						new Vector3(verts[3].x, v),
					};
					m.uv = new[]
					{
						new Vector2(uvs[0].x, ((uvs[0].y - uvs[2].y) * v) + uvs[2].y),
						new Vector2(uvs[1].x, ((uvs[1].y - uvs[3].y) * v) + uvs[3].y),
						new Vector2(uvs[2].x, uvs[2].y),
						new Vector2(uvs[3].x, uvs[3].y),
					};
				},
				() =>
				{
					instance.RecalculateBounds();
					if ( onComplete != null )
					{
						onComplete();
					}
				},
				delay,
				time,
				easeType: easeType
			);
			return instance;
		}

		/// <summary>
		/// Clips and places the graphic against a parent without animating. ss = parentN *
		/// parentHeight is compared with the span from ssTop to ssTop plus the graphic's height.
		/// Before that span the graphic is exposed to 0; within it, it is exposed to nn and LocalY
		/// grows by height * n; after it, the graphic is fully exposed. Example: height 100, target
		/// 20, parent height 400, parentN 0.5 and parentY 0 give ss 200 and ssTop 280, so exposure
		/// is 0 and LocalY is 20 - 200 = -180.
		/// </summary>
		public static IGraphic ExposeDownAndMove
		(
			this IGraphic instance,
			float instanceTargetY,
			float parentN, float parentY, float parentHeight
		)
		{
			var us = instance.Size.Height;
			var len = instanceTargetY;
			var vs = parentHeight;
			var parentN1 = parentN;
			var parentY1 = parentY;
			var ss = vs*parentN1; // clip position from y axis (bottom)
			var ssTop = vs + parentY1 - len - us; // clip top
			var ssBottom = ssTop + us;
			
			instance.LocalY = len - (vs - ss); // init y position
			if ( ss < ssTop )
			{
				instance.ExposeDownToNormalised(0f); // hard clip (outside parent)
			}
			else if ( ss.Between(ssTop, ssBottom) )
			{
				var nn = ss.NormaliseBetween(ssTop, ssBottom);
				var n = nn.InvertNormal();
				instance.ExposeDownToNormalised(nn);
				instance.LocalY += us * n;
			}
			else
			{
				instance.ExposeDownToNormalised(1); // hard clip (outside parent)
			}
			return instance;
		}
		
		
		/// <summary>
		/// Height 80 and y 20 give the fraction 0.25.
		/// </summary>
		public static IGraphic ExposeDownTo(this IGraphic instance, SY y)
		{
			float unitTo = 1 / instance.Size.Height * (float)y;
			return instance.ExposeDownToNormalised(unitTo);
		}

		/// <summary>
		/// Applies a single untweened ExposeDown step. Vertices 2 and 3 take y = Yn, and the y uv
		/// of vertices 0 and 1 becomes uv2 + (uv0 - uv2) * Yn. So Yn 1 restores the original uvs
		/// and Yn 0 leaves a zero-height uv span.
		/// </summary>
		public static IGraphic ExposeDownToNormalised(this IGraphic instance, float Yn)
		{
			if ( !instance.StillExists ) {return instance;}
			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			var verts = instance.GetOriginalVerts();
			var uvs = instance.GetOriginalUvs();

			m.vertices = new[]
			{
				new Vector3(verts[0].x, verts[0].y),
				new Vector3(verts[1].x, verts[1].y),
				new Vector3(verts[2].x, Yn),
				new Vector3(verts[3].x, Yn),
			};
			m.uv = new[]
			{
				new Vector2(uvs[0].x, ((uvs[0].y - uvs[2].y) * Yn) + uvs[2].y),
				new Vector2(uvs[1].x, ((uvs[1].y - uvs[3].y) * Yn) + uvs[3].y),
				new Vector2(uvs[2].x, uvs[2].y),
				new Vector2(uvs[3].x, uvs[3].y),
			};

			return instance.RecalculateBounds();
		}

		/// <summary>
		/// Uses the same step as ConcealRight, with defaults 0 to 1; before the tween, vertices 0
		/// and 2 are set to x = unitTo.
		/// </summary>
		public static IGraphic ExposeLeft
		(
			this IGraphic instance,
			float? delay = null,
			float? from = null, float? to = null,
			iTween.EaseType easeType = iTween.EaseType.linear,
			float? time = null,
			Action onComplete = null
		)
		{
			if ( !instance.StillExists ) {return instance;}
			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			var verts = instance.GetOriginalVerts();
			var uvs = instance.GetOriginalUvs();
			float unitFrom = from.HasValue ? 1 / instance.Size.Width * from.Value : 0;
			float unitTo = to.HasValue ? 1 / instance.Size.Width * to.Value : 1;
			m.vertices = new[]
			{
				new Vector3(unitTo, verts[0].y),
				new Vector3(verts[1].x, verts[1].y),
				new Vector3(unitTo, verts[2].y),
				new Vector3(verts[3].x, verts[3].y),
			};
			instance.ValueTo
			(
				unitFrom,
				unitTo,
				(i, v) =>
				{
					var vv = 1f - v;
					var k = vv.Abs();
					m.vertices = new[]
					{
						new Vector3(k, verts[0].y),
						new Vector3(verts[1].x, verts[1].y),
						new Vector3(k, verts[2].y),
						new Vector3(verts[3].x, verts[3].y),
					};
					m.uv = new[]
					{
						new Vector2(uvs[0].x, uvs[0].y),
						new Vector2(((uvs[1].x - uvs[0].x) * v) + uvs[0].x, uvs[1].y),
						new Vector2(uvs[2].x, uvs[2].y),
						new Vector2(((uvs[3].x - uvs[2].x) * v) + uvs[2].x, uvs[3].y),
					};
				},
				() =>
				{
					instance.RecalculateBounds();
					if ( onComplete != null )
					{
						onComplete();
					}
				},
				delay,
				time,
				easeType: easeType
			);
			return instance;
		}

		/// <summary>
		/// Width 200 and x 50 give 0.25, which the next call turns into a side at x 0.75.
		/// </summary>
		public static IGraphic ExposeLeftTo(this IGraphic instance, SX x)
		{
			float unitTo = 1 / instance.Size.Width * (float)x;
			return instance.ExposeLeftToNormalised(unitTo);
		}

		/// <summary>
		/// Applies a single untweened ExposeLeft step: Xn 1 puts vertices 0 and 2 at x 0, with the
		/// original uvs on vertices 1 and 3.
		/// </summary>
		public static IGraphic ExposeLeftToNormalised(this IGraphic instance, float Xn)
		{
			if ( !instance.StillExists ) {return instance;}
			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			var verts = instance.GetOriginalVerts();
			var uvs = instance.GetOriginalUvs();

			var vv =  1f - Xn;
			var k = vv.Abs();
			m.vertices = new[]
			{
				new Vector3(k, verts[0].y),
				new Vector3(verts[1].x, verts[1].y),
				new Vector3(k, verts[2].y),
				new Vector3(verts[3].x, verts[3].y),
			};
			m.uv = new[]
			{
				new Vector2(uvs[0].x, uvs[0].y),
				new Vector2(((uvs[1].x - uvs[0].x) * Xn) + uvs[0].x, uvs[1].y),
				new Vector2(uvs[2].x, uvs[2].y),
				new Vector2(((uvs[3].x - uvs[2].x) * Xn) + uvs[2].x, uvs[3].y),
			};

			return instance.RecalculateBounds();
		}

		/// <summary>
		/// Tweens the y of vertices 0 and 1 from to/height (default 1) to from/height (default 0),
		/// while the y uv of vertices 2 and 3 follows uv2 + (uv0 - uv2) * v. Vertices and uvs are
		/// both set to the start value first, so the mesh matches the first step during any delay.
		/// </summary>
		public static IGraphic ExposeUp
		(
			this IGraphic instance,
			float? delay = null,
			float? from = null, float? to = null,
			iTween.EaseType easeType = iTween.EaseType.linear,
			float? time = null,
			Action onComplete = null
		)
		{
			if ( !instance.StillExists ) {return instance;}
			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			var verts = instance.GetOriginalVerts();
			var uvs = instance.GetOriginalUvs();
			float unitFrom = to.HasValue ? 1 / instance.Size.Height * to.Value : 1;
			float unitTo = from.HasValue ? 1 / instance.Size.Height * from.Value : 0;
			m.vertices = new[]
			{
				new Vector3(verts[0].x, unitFrom),
				new Vector3(verts[1].x, unitFrom),
				new Vector3(verts[2].x, verts[2].y),
				new Vector3(verts[3].x, verts[3].y),
			};
			m.uv = new[]
			{
				new Vector2(uvs[0].x, uvs[0].y),
				new Vector2(uvs[1].x, uvs[1].y),
				new Vector2(uvs[2].x, ((uvs[0].y - uvs[2].y) * unitFrom) + uvs[2].y),
				new Vector2(uvs[3].x, ((uvs[1].y - uvs[3].y) * unitFrom) + uvs[3].y),
			};

			instance.ValueTo
			(
				unitFrom,
				unitTo,
				(i, v) =>
				{
					m.vertices = new[]
					{
						new Vector3(verts[0].x, v),
						new Vector3(verts[1].x, v),
						new Vector3(verts[2].x, verts[2].y),
						new Vector3(verts[3].x, verts[3].y),
					};
					m.uv = new[]
					{
						new Vector2(uvs[0].x, uvs[0].y),
						new Vector2(uvs[1].x, uvs[1].y),
						new Vector2(uvs[2].x, ((uvs[0].y - uvs[2].y) * v) + uvs[2].y),
						new Vector2(uvs[3].x, ((uvs[1].y - uvs[3].y) * v) + uvs[3].y),
					};
				},
				() =>
				{
					instance.RecalculateBounds();
					if ( onComplete != null )
					{
						onComplete();
					}
				},
				delay,
				time,
				easeType: easeType
			);
			return instance;
		}

		/// <summary>
		/// Mirrors the graphic horizontally by negating the x scale. A negative scale reverses the
		/// winding of every triangle, so the index array is reversed to restore the winding and
		/// keep the faces from being culled as back faces.
		/// </summary>
		public static IGraphic Flop(this IGraphic instance)
		{
			instance.LocalScale = instance.LocalScale.SetX(x => -x);

			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			m.triangles = m.triangles.Reverse().ToArray();
			return instance;
		}

		/// <summary>
		/// Recomputes the mesh bounds from the current vertices. If a BoxCollider is present, it
		/// copies the bounds' centre and extents onto it; both are local-space values, so the
		/// collider follows the reshaped quad. Returns the instance for chaining.
		/// </summary>
		public static IGraphic RecalculateBounds(this IGraphic instance)
		{
			var m = instance.GameObject.GetComponent<MeshFilter>().mesh;
			m.RecalculateBounds();
			var bc = instance.GameObject.GetComponent<UnityEngine.BoxCollider>();
			if ( bc == null ) {return instance;}
			bc.center = m.bounds.center;
			bc.extents = m.bounds.extents;
			return instance;
		}
	}
}
