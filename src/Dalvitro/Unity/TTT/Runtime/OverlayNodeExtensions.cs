using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
/// <summary>
/// Extension functions related to <see cref="IOverlayNode"/> .
/// </summary>
public static class OverlayNodeExtensions
{
	/// <summary>
	/// Shifts vertices horisontally.
	/// Default <paramref name="g"/> is 1.
	/// Default <paramref name="k"/> is 0.
	/// </summary>
	public static IGraphicNode BB (this IGraphicNode a, float? b = null, float? g = null, float? k = null, iTween.EaseType l = iTween.EaseType.linear, float? m = null, System.Action n = null)
	{
		if (!a.StillExists)
			return a;
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		var vertices = a.GetOriginalVerts();
		var uvs = a.GetOriginalUvs();
		// Arguments are in world units and are scaled by 1 / DB to mesh units, so a DB of 2 turns
		// a g of 1 into 0.5; a null argument is taken as a mesh value as it is.
		g = g == null ? 1f : ((1f / a.Size.Width) * g);
		k = k == null ? 0f : ((1f / a.Size.Width) * k);
		// The left edge is moved to k before the tween starts, so the first frame does not show
		// the unclipped sprite.
		mesh.vertices = new Vector3[]
		{
			new Vector3((float)k, vertices[0].y),
			new Vector3(vertices[1].x, vertices[1].y),
			new Vector3((float)k, vertices[2].y),
			new Vector3(vertices[3].x, vertices[3].y)
		};
		SceneNodeTweens.ValueTo (a, (float)g, (float)k, delegate(ISceneNode target, float progress) {
			// The left edge moves opposite to progress through Numeric.Abs, while the right-edge UVs
			// grow with progress, so the texture is revealed and not stretched.
			var x = Numeric.Abs (1 - progress);
			mesh.vertices = new Vector3[]
			{
				new Vector3((float)x, vertices[0].y),
				new Vector3(vertices[1].x, vertices[1].y),
				new Vector3((float)x, vertices[2].y),
				new Vector3(vertices[3].x, vertices[3].y)
			};
			// The right UVs are lerped from the left UV by progress, so at 0.5 only the left half
			// of the texture is drawn.
			mesh.uv = new Vector2[]
			{
				new Vector2(uvs[0].x, uvs[0].y),
				new Vector2(uvs[0].x + ((uvs[1].x - uvs[0].x) * progress), uvs[1].y),
				new Vector2(uvs[2].x, uvs[2].y),
				new Vector2(uvs[2].x + ((uvs[3].x - uvs[2].x) * progress), uvs[3].y)
			};
		}, delegate {
			// Once the tween ends, bounds and the collider are refitted to the clipped mesh before
			// the caller's callback runs.
			a.NB ();
			if (n != null) n ();
		}, b, m, null, l, null);
		return a;
	}

	/// <summary>
	/// Shifts vertices vertically.
	/// Default <paramref name="g"/> is 1.
	/// Default <paramref name="k"/> is the current top of the sprite.
	/// </summary>
	public static IOverlayNode CB (this IGraphicNode a, float? b = null, float? g = null, float? k = null, iTween.EaseType l = iTween.EaseType.linear, float? m = 0f, System.Action n = null)
	{
		if (!a.StillExists)
			return a;
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		var vertices = a.GetOriginalVerts();
		var uvs = a.GetOriginalUvs();
		// With no k the tween starts from the current height of vertex 0, so the motion carries on
		// from any earlier clip.
		var start = k == null ? mesh.vertices[0].y : ((1f / a.Size.Height) * k);
		var end = g == null ? 1f : ((1f / a.Size.Height) * g);
		SceneNodeTweens.ValueTo (a, (float)start, (float)end, delegate(ISceneNode target, float progress) {
			// Only the top vertices (0 and 1) move; the bottom edge stays where it is.
			mesh.vertices = new Vector3[]
			{
				new Vector3(vertices[0].x, (float)progress),
				new Vector3(vertices[1].x, (float)progress),
				new Vector3(vertices[2].x, vertices[2].y),
				new Vector3(vertices[3].x, vertices[3].y)
			};
			// The bottom UVs are lerped toward the top ones by progress, so the texture is cropped
			// and not squashed.
			mesh.uv = new Vector2[]
			{
				new Vector2(uvs[0].x, uvs[0].y),
				new Vector2(uvs[1].x, uvs[1].y),
				new Vector2(uvs[2].x, uvs[2].y + ((uvs[0].y - uvs[2].y) * progress)),
				new Vector2(uvs[3].x, uvs[3].y + ((uvs[1].y - uvs[3].y) * progress))
			};
		}, delegate {
			a.NB ();
			if (n != null) n ();
		}, b, m, null, l, null);
		return a;
	}

	/// <summary>
	/// Shifts vertices vertically.
	/// Default <paramref name="g"/> is 1.
	/// Default <paramref name="k"/> is 0.
	/// </summary>
	public static IOverlayNode DB (this IGraphicNode a, float? b = null, float? g = null, float? k = null, iTween.EaseType l = iTween.EaseType.linear, float? m = null, System.Action n = null)
	{
		if (!a.StillExists)
			return a;
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		var vertices = a.GetOriginalVerts();
		var uvs = a.GetOriginalUvs();
		g = g == null ? 1f : ((1f / a.Size.Height) * g);
		k = k == null ? 0f : ((1f / a.Size.Height) * k);
		// The tween goes from g to k, so the defaults run from 1 down to 0, the reverse of EB.
		SceneNodeTweens.ValueTo (a, (float)g, (float)k, delegate(ISceneNode target, float progress) {
			mesh.vertices = new Vector3[]
			{
				new Vector3(vertices[0].x, vertices[0].y),
				new Vector3(vertices[1].x, vertices[1].y),
				new Vector3(vertices[2].x, progress),
				new Vector3(vertices[3].x, progress)
			};
			mesh.uv = new Vector2[]
			{
				new Vector2(uvs[0].x, uvs[2].y + ((uvs[0].y - uvs[2].y) * progress)),
				new Vector2(uvs[1].x, uvs[3].y + ((uvs[1].y - uvs[3].y) * progress)),
				new Vector2(uvs[2].x, uvs[2].y),
				new Vector2(uvs[3].x, uvs[3].y)
			};
		}, delegate {
			a.NB ();
			if (n != null) n ();
		}, b, m, null, l, null);
		return a;
	}

	/// <summary>
	/// Shifts vertices vertically.
	/// Default <paramref name="g"/> is 0.
	/// Default <paramref name="k"/> is 1.
	/// </summary>
	public static IGraphicNode EB (this IGraphicNode a, float? b = null, float? g = null, float? k = null, iTween.EaseType l = iTween.EaseType.linear, float? m = null, System.Action n = null)
	{
		if (!a.StillExists)
			return a;
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		var vertices = a.GetOriginalVerts();
		var uvs = a.GetOriginalUvs();
		g = g == null ? 0f : ((1f / a.Size.Height) * g);
		k = k == null ? 1f : ((1f / a.Size.Height) * k);
		// The bottom edge is set to g before the tween starts, so the first frame matches the
		// tween start.
		mesh.vertices = new Vector3[]
		{
			new Vector3(vertices[0].x, vertices[0].y),
			new Vector3(vertices[1].x, vertices[1].y),
			new Vector3(vertices[2].x, (float)g),
			new Vector3(vertices[3].x, (float)g)
		};
		SceneNodeTweens.ValueTo (a, (float)g, (float)k, delegate(ISceneNode target, float progress) {
			mesh.vertices = new Vector3[]
			{
				new Vector3(vertices[0].x, vertices[0].y),
				new Vector3(vertices[1].x, vertices[1].y),
				new Vector3(vertices[2].x, (float)progress),
				new Vector3(vertices[3].x, (float)progress)
			};
			mesh.uv = new Vector2[]
			{
				new Vector2(uvs[0].x, uvs[2].y + ((uvs[0].y - uvs[2].y) * progress)),
				new Vector2(uvs[1].x, uvs[3].y + ((uvs[1].y - uvs[3].y) * progress)),
				new Vector2(uvs[2].x, uvs[2].y),
				new Vector2(uvs[3].x, uvs[3].y)
			};
		}, delegate {
			a.NB ();
			if (n != null) n ();
		}, b, m, null, l, null);
		return a;
	}

	/// <summary>
	/// Clips the sprite vertically to the given span and adjusts its position.
	/// </summary>
	public static IGraphicNode FB (this IGraphicNode a, float origX, float origW, float curW, float curX)
	{
		var texXofs0 = a.Size.Height;
		var curX0 = origX;
		var width = curX;
		var padX = origW;
		// The right edge of the full sprite, less one tile offset; when curR is below it the
		// sprite is clipped to nothing.
		var curR = width * padX;
		var totR = (width + curW) - curX0 - texXofs0;
		var totR1 = totR + texXofs0;
		// LocalY is shifted left by the part of curX not covered by curR; the partial branch below
		// adds back a fraction of one offset.
		a.LocalY = curX0 - (width - curR);
		if (curR < totR)
			a.HB (0);
		else if (Numeric.Between (curR, totR, totR1)) {
			var rt = Numeric.Norm (curR, totR, totR1);
			var si = Numeric.InvertNormal (rt);
			a.HB (rt);
			a.LocalY += texXofs0 * si;
		}
		else
			a.HB (1);
		return a;
	}

	/// <summary>
	/// Clips the sprite vertically by the given value.
	/// </summary>
	public static IGraphicNode GB (this IGraphicNode a, ScaledY last)
	{
		// Converts the world-space value to a mesh fraction of height CB; for CB = 4 and a value
		// of 1, s = 0.25.
		var s = (1f / (a.Size.Height)) * (float)ScaledY.BB (last);
		a.HB (s);
		return a;
	}

	/// <summary>
	/// Clips the sprite vertically at the given position.
	/// </summary>
	public static IGraphicNode HB (this IGraphicNode a, float position)
	{
		if (!a.StillExists)
			return a;
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		var vs = a.GetOriginalVerts();
		var uvs = a.GetOriginalUvs();
		// The bottom vertices go to position and the UVs follow, so position 1 shows the full
		// sprite and 0 leaves it zero height.
		mesh.vertices = new Vector3[]
		{
			new Vector3(vs[0].x, vs[0].y),
			new Vector3(vs[1].x, vs[1].y),
			new Vector3(vs[2].x, position),
			new Vector3(vs[3].x, position)
		};
		mesh.uv = new Vector2[]
		{
			new Vector2(uvs[0].x, uvs[2].y + ((uvs[0].y - uvs[2].y) * position)),
			new Vector2(uvs[1].x, uvs[3].y + ((uvs[1].y - uvs[3].y) * position)),
			new Vector2(uvs[2].x, uvs[2].y),
			new Vector2(uvs[3].x, uvs[3].y)
		};
		// The mesh has changed, so bounds and the collider are refitted here.
		return NB(a);
	}

	/// <summary>
	/// Shifts vertices horisontally.
	/// Default <paramref name="g"/> is 0.
	/// Default <paramref name="k"/> is 1.
	/// </summary>
	public static IGraphicNode IB (this IGraphicNode a, float? b = null, float? g = null, float? k = null, iTween.EaseType l = iTween.EaseType.linear, float? m = null, System.Action n = null)
	{
		if (!a.StillExists)
			return a;
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		var vertices = a.GetOriginalVerts();
		var uvs = a.GetOriginalUvs();
		g = g == null ? 0f : ((1f / a.Size.Width) * g);
		k = k == null ? 1f : ((1f / a.Size.Width) * k);
		mesh.vertices = new Vector3[]
		{
			new Vector3((float)k, vertices[0].y),
			new Vector3(vertices[1].x, vertices[1].y),
			new Vector3((float)k, vertices[2].y),
			new Vector3(vertices[3].x, vertices[3].y)
		};
		SceneNodeTweens.ValueTo (a, (float)g, (float)k, delegate(ISceneNode target, float progress) {
			var x = Numeric.Abs (1 - progress);
			mesh.vertices = new Vector3[]
			{
				new Vector3((float)x, vertices[0].y),
				new Vector3(vertices[1].x, vertices[1].y),
				new Vector3((float)x, vertices[2].y),
				new Vector3(vertices[3].x, vertices[3].y)
			};
			mesh.uv = new Vector2[]
			{
				new Vector2(uvs[0].x, uvs[0].y),
				new Vector2(uvs[0].x + ((uvs[1].x - uvs[0].x) * progress), uvs[1].y),
				new Vector2(uvs[2].x, uvs[2].y),
				new Vector2(uvs[2].x + ((uvs[3].x - uvs[2].x) * progress), uvs[3].y)
			};
		}, delegate {
			a.NB ();
			if (n != null) n ();
		}, b, m, null, l, null);
		return a;
	}

	/// <summary>
	/// Clips the sprite horisontally by the given value.
	/// </summary>
	public static IGraphicNode JB (this IGraphicNode a, ScaledX last)
	{
		var s = (1f / (a.Size.Width)) * (float)ScaledX.BB (last);
		a.KB (s);
		return a;
	}

	/// <summary>
	/// Clips the sprite horisontally at the given position.
	/// </summary>
	public static IGraphicNode KB (this IGraphicNode a, float position)
	{
		if (!a.StillExists)
			return a;
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		var vs = a.GetOriginalVerts();
		var uvs = a.GetOriginalUvs();
		// The left edge comes from Numeric.Abs(1 - position) while the right UVs lerp by position,
		// keeping texel scale.
		var x = Numeric.Abs (1 - position);
		mesh.vertices = new Vector3[]
		{
			new Vector3((float)x, vs[0].y),
			new Vector3(vs[1].x, vs[1].y),
			new Vector3((float)x, vs[2].y),
			new Vector3(vs[3].x, vs[3].y)
		};
		mesh.uv = new Vector2[]
		{
			new Vector2(uvs[0].x, uvs[0].y),
			new Vector2(uvs[0].x + ((uvs[1].x - uvs[0].x) * position), uvs[1].y),
			new Vector2(uvs[2].x, uvs[2].y),
			new Vector2(uvs[2].x + ((uvs[3].x - uvs[2].x) * position), uvs[3].y)
		};
		return NB(a);
	}

	/// <summary>
	/// Shifts vertices vertically.
	/// Default <paramref name="g"/> is 0.
	/// Default <paramref name="k"/> is 1.
	/// </summary>
	public static IGraphicNode LB (this IGraphicNode a, float? b = null, float? g = null, float? k = null, iTween.EaseType l = iTween.EaseType.linear, float? m = null, System.Action n = null)
	{
		if (!a.StillExists)
			return a;
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		var vs = a.GetOriginalVerts();
		var uvs = a.GetOriginalUvs();
		// k1 is the start and g1 the end of this tween, the reverse of how EB orders them.
		var k1 = k == null ? 1f : ((1f / a.Size.Height) * k.Value);
		var g1 = g == null ? 0f : ((1f / a.Size.Height) * g.Value);
		// The top edge and its UVs are set to k1 at once, so nothing jumps before the first tween
		// step.
		mesh.vertices = new Vector3[]
		{
			new Vector3(vs[0].x, (float)k1),
			new Vector3(vs[1].x, (float)k1),
			new Vector3(vs[2].x, vs[2].y),
			new Vector3(vs[3].x, vs[3].y)
		};
		mesh.uv = new Vector2[]
		{
			new Vector2(uvs[0].x, uvs[0].y),
			new Vector2(uvs[1].x, uvs[1].y),
			new Vector2(uvs[2].x, uvs[2].y + ((uvs[0].y - uvs[2].y) * k1)),
			new Vector2(uvs[3].x, uvs[3].y + ((uvs[1].y - uvs[3].y) * k1))
		};
		SceneNodeTweens.ValueTo (a, (float)k1, (float)g1, delegate(ISceneNode target, float progress) {
			mesh.vertices = new Vector3[]
			{
				new Vector3(vs[0].x, progress),
				new Vector3(vs[1].x, progress),
				new Vector3(vs[2].x, vs[2].y),
				new Vector3(vs[3].x, vs[3].y)
			};
			mesh.uv = new Vector2[]
			{
				new Vector2(uvs[0].x, uvs[0].y),
				new Vector2(uvs[1].x, uvs[1].y),
				new Vector2(uvs[2].x, uvs[2].y + ((uvs[0].y - uvs[2].y) * progress)),
				new Vector2(uvs[3].x, uvs[3].y + ((uvs[1].y - uvs[3].y) * progress))
			};
		}, delegate {
			a.NB ();
			if (n != null) n ();
		}, b, m, null, l, null);
		return a;
	}

	/// <summary>
	/// Mirrors the sprite horisontally.
	/// </summary>
	/// <returns>This objects</returns>
	public static IGraphicNode MB (this IGraphicNode a)
	{
		// Negates LocalScale through VectorHelpers.SetX to flip the sprite.
		a.LocalScale = VectorHelpers.SetX (a.LocalScale, v => -v);
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		// Reversing the index order flips the triangle winding, so faces flipped by the negated
		// scale are not culled.
		mesh.triangles = mesh.triangles.Reverse ().ToArray ();
		return a;
	}

	/// <summary>
	/// Recalculates sprite bounds.
	/// Also changes BoxCollider bounds if exists
	/// </summary>
	/// <returns>This object</returns>
	public static IGraphicNode NB (this IGraphicNode a)
	{
		var mesh = a.GameObject.GetComponent<MeshFilter>().mesh;
		// Bounds must be refreshed after vertices change, or the collider below would copy stale
		// bounds.
		mesh.RecalculateBounds();
		var box = a.GameObject.GetComponent<BoxCollider>();
		// A sprite without a BoxCollider only has its mesh bounds refreshed.
		if (box == null)
			return a;
		box.center = mesh.bounds.center;
		box.extents = mesh.bounds.extents;
		return a;
	}
}
}
