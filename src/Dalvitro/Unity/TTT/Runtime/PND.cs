/*
 * A CPU-controlled bat that checks, on each BN call, whether the ball set through OQ is within
 * 0.475 of it on both the MM and LM axes and inside its depth window, and if so invokes LD with
 * that ball.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
public sealed class PND : JOB, OND
{
	public PND(int id, UnityEngine.Vector3 position, float reach, string skin, int side) : base(id, 0, position, "CpuBat", side, skin, null)
	{
		this.reach = reach;
		base.SR();
		// Side -1 picks QJC.FB; any other side picks QJC.BB.
		this.RO = side == -1 ? QJC.FB : QJC.BB;
	}

	public override bool AP(float z)
	{
		float min = -this.reach;
		float max = 0.05f;
		// With reach 0.3, NM 1.0, z 1.1 and KD 1, depth is -0.1, which goes to UJ.BB with the
		// bounds -0.3 and 0.05.
		float depth = (base.NM - z) * this.KD;
		return UJ.BB(depth, min, max);
	}

	public void OQ(EMD ball)
	{
		this.ball = ball;
	}

	protected override UnityEngine.Shader XO()
	{
		if (this.KD == -1)
		{
			return LQ.LO.JO.IB;
		}
		return LQ.LO.BB;
	}

	protected override void BN()
	{
		base.BN();
		// OQ must have been called before this runs, since the ball is dereferenced here without a
		// check.
		float horizontalDistance = UJ.AB(base.MM - this.ball.MM);
		if (horizontalDistance > 0.475f)
		{
			return;
		}
		float verticalDistance = base.LM - this.ball.LM;
		if (UJ.AB(verticalDistance) > 0.475f)
		{
			return;
		}
		float speed = ZJ.IB(this.ball.DM.BB, 0.0f).sqrMagnitude;
		if (speed < 0.0f)
		{
			return;
		}
		if (!this.AP(this.ball.CM.z))
		{
			return;
		}
		this.LD.Invoke(this.ball);
	}

	private readonly float reach;

	private EMD ball;
}
}
