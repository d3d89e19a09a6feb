/*
 * Defines a minimal rigidbody contract and a wrapper that forwards each member straight to a
 * UnityEngine.Rigidbody and keeps no state of its own. Forces default to ForceMode.Force, Unity's
 * continuous, mass-dependent mode.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IRigidbody
	{
		Vector3 Velocity { get; set; }

		bool IsKinematic { get; set; }

		bool UseGravity { get; set; }

		void AddForce( float x, float y, float z, ForceMode mode = ForceMode.Force );

		void AddForce( Vector3 force, ForceMode mode = ForceMode.Force );
	}

	public sealed class RigidbodyWrapper : IRigidbody
	{
		/// <summary>
		/// Not checked for null; every member dereferences it.
		/// </summary>
		private readonly Rigidbody _Rigidbody;

		public RigidbodyWrapper( Rigidbody rigidbody )
		{
			this._Rigidbody = rigidbody;
		}

		public bool IsKinematic
		{
			get { return this._Rigidbody.isKinematic; }
			set { this._Rigidbody.isKinematic = value; }
		}

		public bool UseGravity
		{
			get { return this._Rigidbody.useGravity; }
			set { this._Rigidbody.useGravity = value; }
		}

		public Vector3 Velocity
		{
			get { return this._Rigidbody.velocity; }
			set { this._Rigidbody.velocity = value; }
		}

		/// <summary>
		/// The float overload mirrors the Vector3 overload component by component.
		/// </summary>
		public void AddForce( float x, float y, float z, ForceMode mode = ForceMode.Force )
		{
			this._Rigidbody.AddForce( x, y, z, mode );
		}

		public void AddForce( Vector3 force, ForceMode mode = ForceMode.Force )
		{
			this._Rigidbody.AddForce( force, mode );
		}
	}
}
