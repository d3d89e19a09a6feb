/*
 * Builds a named GameObject with a mesh, a single material and a child hit area whose box collider
 * is sized from the mesh bounds. A tap on that hit area raises the UQ event with this object. NO
 * puts the object back to its starting position, rotation and material and re-enables the
 * collider, and the constructor calls it last. DR and XW turn taps off and on by toggling the
 * collider, and YW swaps the shader on the renderer's material.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
public sealed class HOD : QD
{
	public OD WW
	{
		get
		{
			return this.hitArea;
		}
		private set
		{
			this.hitArea = value;
		}
	}

	public event Action<HOD> UQ
	{
		add
		{
			this.clicked = (Action<HOD>)Delegate.Combine(this.clicked, value);
		}
		remove
		{
			this.clicked = (Action<HOD>)Delegate.Remove(this.clicked, value);
		}
	}
	
	/// <summary>
	/// Starts as an empty delegate, so OnHitAreaTapped can invoke it without a null check even when
	/// nothing has subscribed.
	/// </summary>
	private Action<HOD> clicked = delegate
	{
	};

	public HOD(string name, OD owner, Mesh mesh, Vector3 position, Quaternion rotation, Material material, Quaternion hitAreaRotation, KJ layer = null) : base()
	{
		this.hitAreaRotation = hitAreaRotation;
		this.startPosition = position;
		this.startRotation = rotation;
		this.material = material;
		GameObject root = new GameObject(name);
		root.layer = KJ.EB(JJ.AB(layer));
		base.TL = root;
		base.BM = owner;
		// Order matters: the mesh must be set before SetupRenderer, and the renderer must exist
		// before CreateHitArea reads its bounds; NO then needs both the renderer and the collider.
		this.SetMesh(mesh);
		this.SetupRenderer();
		this.CreateHitArea();
		this.NO();
	}
	
	public static Material VW(Texture texture)
	{
		Shader shader = LQ.LO.LB;
		Material result = new Material(shader);
		// The texture goes into "_MainTex", and "_LightMap" always gets the shared texture from
		// LQ.KQ.HC.
		result.SetTexture("_MainTex", texture);
		result.SetTexture("_LightMap", LQ.KQ.HC);
		return result;
	}

	public void XQ()
	{
		NJ.JB(this, null, iTween.EaseType.linear, null, null, null, 0.3f, null, 8f, null, null, iTween.LoopType.none, null, null);
	}
	
	public void DR()
	{
		// Only the collider is switched off; the mesh stays visible, and XW or NO turns taps back
		// on.
		this.hitCollider.enabled = false;
	}

	public void XW()
	{
		this.hitCollider.enabled = true;
	}

	public void NO()
	{
		NJ.XB(this, true);
		this.CM = this.startPosition;
		base.EM = this.startRotation;
		base.FM = FL.EB;
		// Assigning a fresh one-element array restores the material given to the constructor,
		// undoing a shader change made by YW on the renderer's material instance.
		this.meshRenderer.materials = new Material[]
		{
			this.material
		};
		this.XW();
	}
	
	public HOD YW()
	{
		// Reading meshRenderer.material gives this renderer its own material instance, so the
		// change does not reach the shared material passed to the constructor.
		this.meshRenderer.material.shader = LQ.LO.JB;
		return this;
	}
	
	private void CreateHitArea()
	{
		this.WW = LQ.IO.DB.BB(Vector3.zero);
		// The hit area is parented to this object and centred on it, so it moves with the mesh;
		// its rotation comes from the constructor's hitAreaRotation.
		this.WW.TL.transform.parent = base.TL.transform;
		this.WW.TL.transform.localPosition = Vector3.zero;
		this.hitCollider = this.WW.PM<BoxCollider>();
		this.WW.ZL = this.hitAreaRotation;
		FK.CB(this.WW, new GK(this.OnHitAreaTapped));
		// The size is read once here; the lambda below builds the collider size from it: width
		// from the x and z extents together, height from the y extent, and depth 0.
		var size = this.meshRenderer.bounds.size;
		this.hitCollider.size = ZJ.GB(this.hitCollider.size, delegate(float x, float y, float z)
		{
			return new Vector3(UJ.VB(UJ.UB(size.x) + UJ.UB(size.z)), UJ.VB(UJ.UB(size.y)), 0f);
		});
	}
	
	private void SetMesh(Mesh mesh)
	{
		MeshFilter filter = this.PM<MeshFilter>();
		filter.mesh = mesh;
	}
	
	private void SetupRenderer()
	{
		this.meshRenderer = this.PM<MeshRenderer>();
		this.meshRenderer.castShadows = false;
		this.meshRenderer.receiveShadows = false;
		this.meshRenderer.useLightProbes = false;
		this.meshRenderer.materials = new Material[]
		{
			this.material
		};
	}
	
	private void OnHitAreaTapped(OD target, UnityEngine.Vector3 point)
	{
		// Passes this object rather than the tapped target, so handlers know which object was hit.
		this.clicked.Invoke(this);
	}

	private readonly Quaternion hitAreaRotation;
	
	private readonly Material material;
	
	private readonly Vector3 startPosition;
	
	private readonly Quaternion startRotation;
	
	private BoxCollider hitCollider;
	
	private MeshRenderer meshRenderer;
	
	private OD hitArea;
}
}
