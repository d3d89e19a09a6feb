/*
 * An MRE state that overrides nothing and keeps every hook empty.
 */
namespace A
{
	public sealed class NRE : MRE
	{
		public NRE(HVE owner) : base(owner)
		{
		}
	}
}
