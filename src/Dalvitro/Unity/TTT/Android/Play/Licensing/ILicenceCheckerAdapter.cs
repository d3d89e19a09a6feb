/*
 * Two-step native licence check: start it, then poll an integer status.
 */
namespace Dalvitro.Unity.TTT.Android.Play.Licensing
{
	public interface ILicenceCheckerAdapter
	{
		void BeginCheck ();
		int GetStatus ();
	}
}
