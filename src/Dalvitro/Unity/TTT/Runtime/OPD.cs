/*
 * Extends YU with a single extra method, MB, that takes no arguments.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface OPD : YU
	{
		void MB();
	}
}
