/*
 * Models a triangular target area on the XY plane from a centre and a radius. It answers whether a
 * point lies strictly inside the triangle, and how far a point or another bounds sits from the
 * centre after taking off radii. The constructor fixes the vertices and a signed area once, and
 * Contains reuses both.
 */
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using UnityEngine;
using Vector3Extensions = Dalvitro.Unity.Extensions.Vector3Extensions;
using NumericExtensions = Dalvitro.Unity.Extensions.NumericExtensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
#region EquilateralTriangle

	public struct EquilateralTriangle : ITargetBounds
	{
		readonly float area;
		readonly Vector3[] vertices;

		public EquilateralTriangle(Vector3 position, float radius) : this()
		{
			this.Position = position;
			this.Radius = radius;

			// Vertices run bottom-left, top, bottom-right, all at z 0 whatever Position.z is;
			// Position (0,0) with Radius 1 gives (-1,-1), (0,1) and (1,-1).
			vertices = new Vector3[]
				{
					new Vector3(Position.x - Radius, Position.y - Radius, 0.0f),
					new Vector3(Position.x, Position.y + Radius, 0.0f),
					new Vector3(Position.x + Radius, Position.y - Radius, 0.0f)
				};

			// This is the signed area for this vertex order, which is clockwise, so it works out
			// to -2·Radius² (-2 for Radius 1).
			area =
				0.5f
			  * (-vertices[1].y * vertices[2].x
			   + vertices[0].y * (-vertices[1].x + vertices[2].x)
			   + vertices[0].x * (vertices[1].y - vertices[2].y)
			   + vertices[1].x * vertices[2].y);
		}

		public Vector3 Position { get; private set; }

		public float Radius { get; private set; }

		public bool Contains(Vector3 v)
		{
			// Flipping by the area's sign keeps s and t positive for inside points; with these
			// vertices direction is -1.
			var direction = area < 0.0f ? -1 : 1;

			var s = (vertices[0].y * vertices[2].x - vertices[0].x * vertices[2].y + (vertices[2].y - vertices[0].y) * v.x
			       + (vertices[0].x - vertices[2].x) * v.y) * direction;

			var t = (vertices[0].x * vertices[1].y - vertices[0].y * vertices[1].x + (vertices[0].y - vertices[1].y) * v.x
			       + (vertices[1].x - vertices[0].x) * v.y) * direction;

			// Strict comparisons leave edge points out. For Position (0,0) and Radius 1, the point
			// (0,0) gives s 2 and t 1, and 3 < 4, so it is inside. Radius 0 makes the bound 0, so
			// no point is contained.
			return s > 0.0f
			       && t > 0.0f
			       && (s + t) < 2.0f * area * direction;
		}

		public float DistanceFromEdge(Vector3 v)
		{
			// Replacing v's z with Position.z measures only in the plane, so Position (0,0,5),
			// Radius 1 and v (3,4,0) give 5 - 1 = 4 before Floor is applied with 0.
			var v2 = Vector3Extensions.SetZ(v, Position.z);
			return NumericExtensions.Floor(((Position - v2).magnitude - Radius), 0.0f);
		}

		public float DistanceFromEdgeOf(ITargetBounds t)
		{
			var v2 = Vector3Extensions.SetZ(t.Position, Position.z);
			return NumericExtensions.Floor(((Position - v2).magnitude - Radius - t.Radius), 0.0f);
		}
	}

#endregion
}
