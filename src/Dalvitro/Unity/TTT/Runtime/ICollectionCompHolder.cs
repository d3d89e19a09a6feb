/*
 * Exposes a pair of read-only CCD values, First and Second.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ICollectionCompHolder
	{
		CCD First {
			get;
		}
		CCD Second {
			get;
		}

	}
}
