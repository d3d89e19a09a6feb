/*
 * An empty sealed DU subclass that also implements WK, with only a parameterless constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
public sealed class ILD : DU, WK
{
	public ILD() : base()
	{
	}
}
}
