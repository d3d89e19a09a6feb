/*
 * Builds a white sphere named WitnessBall for an owning ball, scaled to 0.12 and given its own
 * material.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class IOC : QD
	{

		private readonly UnityEngine.Material material;

		public IOC(EMD owner)
		{
			base.TL = UnityEngine.GameObject.CreatePrimitive(PrimitiveType.Sphere);
			this.material = new UnityEngine.Material(TE.QE.KB)
			{
				mainTexture = KG.DB(Color.white)
			};
			base.TL.GetComponent<Renderer>().sharedMaterial = this.material;
			base.BM = owner;
			base.AM = "WitnessBall";
			base.XL = OL.AB;
			base.FM = new UnityEngine.Vector3(0.12f, 0.12f, 0.12f);
		}

		protected override void ZM()
		{
			base.ZM();
			// The material was created with new in the constructor, so it is released here along
			// with the base cleanup.
			ED.BB(this.material);
		}
	}
}
