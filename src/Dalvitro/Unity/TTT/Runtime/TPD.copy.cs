/*
 * Supplies the Android implementations for TFB's factory overrides; each call constructs a new
 * object rather than reusing an earlier one.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class TPD : TFB
	{
		protected TPD(OZ app) : base(app)
		{
		}

		protected override QB SB(KD sc)
		{
			return new UPD();
		}

		protected override FU DC()
		{
			return new QPD();
		}

		protected override KU FC()
		{
			return new RPD();
		}

		protected override GV JC()
		{
			return new SPD();
		}

		protected override DU AC()
		{
			return new IPD();
		}

		protected override HV KC()
		{
			return new JPD();
		}

		protected override KV LC()
		{
			return new MPD();
		}

		protected override BB MC()
		{
			return new NPD();
		}

		protected override RZ RC()
		{
			return new VPD();
		}
	}
}
