/*
 * Four assessment views, each of which instantiates a prefab, builds AreaMesh resources from a
 * texture set and mesh data, binds them to named children and places the root on one side of the
 * scene. side is used as a sign: it multiplies x positions and shadow x scales, and sets the
 * rotation. CreateShadow looks up its child inside _scoreTglow, so CreateRenderer must run first.
 * Dispose releases the mesh resources this view created and disposes the shadow child and the
 * root.
 */
using System;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Data;
using global::Lanrimex.Unity.Lighting;
using global::Lanrimex.Unity.Mesh;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SpecialNationalAssessmentView : AssessmentView, IDisposable
	{
		private SceneObject _meshShadow;
		private MeshResource _meshShadowSource;
		private MeshResource _meshSource;
		private SceneObject _scoreTglow;

		public SpecialNationalAssessmentView()
		{
		}

		/// <summary>
		/// The text mesh child is placed at a fixed local offset, and the root is mirrored by side.
		/// With side 1 the root sits at x = 4.934 with yaw 90. With side -1 it sits at x = -4.934
		/// with yaw -90. The 346 on x tilts it.
		/// </summary>
		public SceneObject CreateRenderer(float side)
		{
			_scoreTglow = MPApp.Context.ResourceCache.Prefabs.SpecialNationalAssessment.Instantiate(null, null, null,
				null, null, null, null, false);
			_meshSource = new AreaMesh(MPApp.App.ResourceManager.LocalizedTextures,
				MPApp.Context.MeshScriptableObject.Natassessment12x4Text, null).Create();
			var prefab = MeshBinding.FindChild(_scoreTglow, "specialNatAssessmentMesh");
			MeshBinding.Assign(prefab, _meshSource);
			prefab.Position = new Vector3(0.0f, 11.989f, 2.989f);
			_scoreTglow.Position = new Vector3(4.934f * side, 8f, 0.008f);
			_scoreTglow.Rotation = Rotations.FromEuler(new Vector3(346f, 90f * side, 0));
			_scoreTglow.Scale = new Vector3(0.009f, 0.009f, 0.009f);
			return _scoreTglow;
		}

		public void Dispose()
		{
			SharedResource.Release<MeshResource>(_meshSource);
			SharedResource.Release<MeshResource>(_meshShadowSource);
			UShare.Dispose(_meshShadow);
			UShare.Dispose(_scoreTglow);
		}

		/// <summary>
		/// Uses the shadow texture set and separate mesh data, and binds them to a child of the
		/// renderer's prefab rather than to a new object.
		/// </summary>
		public SceneObject CreateShadow()
		{
			_meshShadowSource = new AreaMesh(MPApp.App.ResourceManager.ShadowTextures,
				MPApp.Context.MeshScriptableObject.Natassessment12x4TextF2f2, null).Create();
			_meshShadow = MeshBinding.FindChild(_scoreTglow, "specialNatAssessmentShadowMesh");
			MeshBinding.Assign(_meshShadow, _meshShadowSource);
			return _meshShadow;
		}

		/// <summary>
		/// Only x carries side, so side -1 flips the shadow horizontally: scale (-1.863, 4.007, 0)
		/// at position (-5.143, 3.294, 0).
		/// </summary>
		public Vector3 GetShadowScale(float side)
		{
			return new Vector3(1.863f * side, 4.007f, 0f);
		}

		public Vector3 GetShadowPosition(float side)
		{
			return new Vector3(5.143f * side, 3.294f, 0f);
		}
	}
	
	public sealed class KnockoutNationalAssessmentView : AssessmentView, IDisposable
	{
		private SceneObject _meshShadow;
		private MeshResource _meshShadowSource;
		private MeshResource _meshSource;
		private MeshResource _meshSourceGlass;
		private SceneObject _scoreTglow;

		public KnockoutNationalAssessmentView()
		{
		}

		public SceneObject CreateRenderer(float side)
		{
			_scoreTglow = MPApp.Context.ResourceCache.Prefabs.KnockoutNationalAssessment.Instantiate(null, null, null,
				null, null, null, null, false);
			_meshSource = new AreaMesh(MPApp.App.ResourceManager.LocalizedTextures,
				MPApp.Context.MeshScriptableObject.Knockout32x40Text, null).Create();
			// Builds the same mesh data a second time with the progression texture set for the
			// glass child. Dispose releases both copies.
			_meshSourceGlass = new AreaMesh(MPApp.App.ResourceManager.ProgressionTextures,
				MPApp.Context.MeshScriptableObject.Knockout32x40Text, null).Create();
			MeshBinding.Assign(_scoreTglow, _meshSource, "knockoutNationalMesh");
			MeshBinding.Assign(_scoreTglow, _meshSourceGlass, "knockoutNationalGlass");
			// Yaw is chosen by the sign of side rather than by multiplying: positive gives 80, and
			// zero or negative gives 260, which is 180 degrees further round.
			var side2 = side > 0f ? 80 : 260;
			_scoreTglow.Position = new Vector3(4.823f * side, 8f, 0.008f);
			_scoreTglow.Rotation = Rotations.FromEuler(new Vector3(0, side2, 0));
			_scoreTglow.Scale = new Vector3(0.008f, 0.008f, 0.008f);
			return _scoreTglow;
		}

		public void Dispose()
		{
			SharedResource.Release<MeshResource>(_meshSource);
			SharedResource.Release<MeshResource>(_meshSourceGlass);
			SharedResource.Release<MeshResource>(_meshShadowSource);
			UShare.Dispose(_meshShadow);
			UShare.Dispose(_scoreTglow);
		}

		public SceneObject CreateShadow()
		{
			_meshShadowSource = new AreaMesh(MPApp.App.ResourceManager.ShadowTextures,
				MPApp.Context.MeshScriptableObject.KnockoutMeshF2b, null).Create();
			_meshShadow = MeshBinding.FindChild(_scoreTglow, "knockoutNationalShadowMesh");
			MeshBinding.Assign(_meshShadow, _meshShadowSource);

			return _meshShadow;
		}

		/// <summary>
		/// As with the other views, only x is scaled by side. Side 1 gives (2.445, 3.45, 0) and
		/// side -1 gives (-2.445, 3.45, 0).
		/// </summary>
		public Vector3 GetShadowScale(float side)
		{
			return new Vector3(2.445f * side, 3.45f, 0f);
		}

		public Vector3 GetShadowPosition(float side)
		{
			return new Vector3(5.725f * side, 2.873f, 0f);
		}
	}

	public sealed class NationalLeagueAssessmentView : AssessmentView, IDisposable
	{
		private SceneObject _meshShadow;
		private MeshResource _meshShadowSource;
		private MeshResource _meshSource;
		private SceneObject _scoreTglow;

		public NationalLeagueAssessmentView()
		{
		}

		/// <summary>
		/// Assigns the mesh by child name in one call instead of finding the child first, and
		/// places the root at x = 4.823 * side with yaw 90 * side.
		/// </summary>
		public SceneObject CreateRenderer(float side)
		{
			_scoreTglow = MPApp.Context.ResourceCache.Prefabs.LeagueNationalAssessment.Instantiate(null, null, null,
				null, null, null, null, false);
			_meshSource = new AreaMesh(MPApp.App.ResourceManager.LocalizedTextures,
				MPApp.Context.MeshScriptableObject.Leaguenational12x4Text, null).Create();
			MeshBinding.Assign(_scoreTglow, _meshSource, "leagueNationalMesh");
			_scoreTglow.Position = new Vector3(4.823f * side, 8f, 0.008f);
			_scoreTglow.Rotation = Rotations.FromEuler(new Vector3(0, 90f * side, 0));
			_scoreTglow.Scale = new Vector3(0.009f, 0.009f, 0.009f);
			return _scoreTglow;
		}

		public void Dispose()
		{
			SharedResource.Release<MeshResource>(_meshSource);
			SharedResource.Release<MeshResource>(_meshShadowSource);
			UShare.Dispose(_meshShadow);
			UShare.Dispose(_scoreTglow);
		}

		public SceneObject CreateShadow()
		{
			_meshShadowSource = new AreaMesh(MPApp.App.ResourceManager.ShadowTextures,
				MPApp.Context.MeshScriptableObject.Leaguenational4Text2f2, null).Create();
			_meshShadow = MeshBinding.FindChild(_scoreTglow, "leagueNationalShadowMesh");
			MeshBinding.Assign(_meshShadow, _meshShadowSource);
			return _meshShadow;
		}

		public Vector3 GetShadowScale(float side)
		{
			return new Vector3(2.299f * side, 3.712f, 0f);
		}

		public Vector3 GetShadowPosition(float side)
		{
			return new Vector3(5.579f * side, 2.999f, 0f);
		}
	}

	/// <summary>
	/// Builds its renderer exactly as NationalLeagueAssessmentView does, from the same prefab and
	/// mesh data. Only the shadow scale and position differ.
	/// </summary>
	public sealed class NationalChampionAssessmentView : AssessmentView, IDisposable
	{
		private SceneObject _meshShadow;
		private MeshResource _meshShadowSource;
		private MeshResource _meshSource;
		private SceneObject _scoreTglow;

		public NationalChampionAssessmentView()
		{
		}

		public SceneObject CreateRenderer(float side)
		{
			_scoreTglow = MPApp.Context.ResourceCache.Prefabs.LeagueNationalAssessment.Instantiate(null, null, null,
				null, null, null, null, false);
			_meshSource = new AreaMesh(MPApp.App.ResourceManager.LocalizedTextures,
				MPApp.Context.MeshScriptableObject.Leaguenational12x4Text, null).Create();
			MeshBinding.Assign(_scoreTglow, _meshSource, "leagueNationalMesh");
			_scoreTglow.Position = new Vector3(4.823f * side, 8f, 0.008f);
			_scoreTglow.Rotation = Rotations.FromEuler(new Vector3(0, 90f * side, 0));
			_scoreTglow.Scale = new Vector3(0.009f, 0.009f, 0.009f);
			return _scoreTglow;
		}

		public void Dispose()
		{
			SharedResource.Release<MeshResource>(_meshSource);
			SharedResource.Release<MeshResource>(_meshShadowSource);
			UShare.Dispose(_meshShadow);
			UShare.Dispose(_scoreTglow);
		}

		public SceneObject CreateShadow()
		{
			_meshShadowSource = new AreaMesh(MPApp.App.ResourceManager.ShadowTextures,
				MPApp.Context.MeshScriptableObject.Leaguenational4Text2f2, null).Create();
			_meshShadow = MeshBinding.FindChild(_scoreTglow, "leagueNationalShadowMesh");
			MeshBinding.Assign(_meshShadow, _meshShadowSource);
			return _meshShadow;
		}

		/// <summary>
		/// The league view's shadow is wider and lower, (2.299, 3.712); this one is (1.805, 4.072),
		/// scaled by side on x.
		/// </summary>
		public Vector3 GetShadowScale(float side)
		{
			return new Vector3(1.805f * side, 4.072f, 0f);
		}

		public Vector3 GetShadowPosition(float side)
		{
			return new Vector3(5.085f * side, 3.359f, 0f);
		}
	}
}
