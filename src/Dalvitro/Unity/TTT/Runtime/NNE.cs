using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Board whose three name arguments all take the same name.
	/// </summary>
	public sealed class NNE : QCD
	{
		public NNE(string name, int index, SZC settings)
			: base(name, name, name, index, TRB.NA, settings)
		{
		}
	}
}
